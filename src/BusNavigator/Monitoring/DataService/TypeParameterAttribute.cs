/*
 * An attribute that holds a resolver member name, set once in its constructor and then exposed
 * read-only.
 */
namespace torneTec.BusNavigator.Monitoring.DataService
{
    using System;

    public class TypeParameterAttribute : Attribute
    {
        private string resolverMemberName;

        public TypeParameterAttribute(string resolverMemberName)
        {
            this.resolverMemberName = resolverMemberName;
        }

        public string ResolverMemberName
        {
            get { return this.resolverMemberName; }
        }
    }
}

// Stands in for the host application's tree accessor types (namespace torneTec.BusNavigator.Accessor).
namespace torneTec.BusNavigator.Accessor
{
    /// <summary>A node of the host's object tree.</summary>
    public interface IBnNode
    {
        IEnumerable<IBnNode> Children { get; }
        string Key { get; }
        IBnNode Parent { get; }
        ObjectType ObjectType { get; }
        object Object { get; }
        string GetDisplayString();
    }

    /// <summary>A tree node whose links, key and type are read at a given version.</summary>
    public interface IBnVersionedNode
    {
        IEnumerable<IBnVersionedNode> GetChildren(int version);
        string GetKey(int version);
        IBnVersionedNode GetParent(int version);
        ObjectType GetObjectType(int version);
    }

    /// <summary>Kind of object a node holds (only the hardware kinds are read here).</summary>
    public enum ObjectType { Other, Hardware, IBnHardware }

    /// <summary>Serialization key of a tree object (used as a lookup argument only).</summary>
    public interface ISerializationInfo { }
}

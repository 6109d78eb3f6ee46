namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes;

/// <summary>
/// The token an enum member is written as in ASC output.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class WriteAttribute : Attribute
{
    public WriteAttribute(string token)
    {
        Token = token;
    }

    public string Token { get; }
}

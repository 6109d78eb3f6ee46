/*
 * Outcomes of a name check: valid, or rejected as empty, too long or containing a special
 * character.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Helper
{
    public enum NameValidationType
    {
        Valid,
        NullOrEmptyName,
        LengthExceeds,
        SpecialCharacterExists
    }
}

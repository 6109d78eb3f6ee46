/*
 * Frame direction values Rx, Tx and TxRq with the fixed codes 0, 1 and 2.
 */
namespace  torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes;

public enum Direction
{
    Rx = 0,
    Tx = 1,
    TxRq = 2
}

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

using System;

using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

using Enums = torneTec.BusNavigator.Data.Model.Bus.Enums;

/// <summary>
/// A factory that creates replay filter rules based on the given filter conditions
/// </summary>
public class ReplayFilterFactory
{
    /// <summary>
    /// Creates a given filter based on given conditions
    /// </summary>
    /// <param name="passConditions">given conditions that make up a pass criteria</param>
    /// <param name="blockConditions">given conditions that make up a block criteria</param>
    /// <returns>an object representing a log file filter</returns>
    public static FilterRules CreateCanlinFilter(
        IEnumerable<ILogFileFilterCondition> passConditions,
        IEnumerable<ILogFileFilterCondition> blockConditions)
    {
        Predicate<IGenericLogFileLineContainer> blockPredicate;
        Predicate<IGenericLogFileLineContainer> passPredicate;
        // The conditions are materialised once, because they are enumerated both for Any and again
        // inside the predicate builder.
        ILogFileFilterCondition[] blockConditionsArray = blockConditions as ILogFileFilterCondition[] ?? blockConditions.ToArray();
        ILogFileFilterCondition[] passConditionsArray = passConditions as ILogFileFilterCondition[] ?? passConditions.ToArray();
        // With no conditions at all, every frame passes.
        if (!blockConditionsArray.Any()
            && !passConditionsArray.Any())
        {
            return new FilterRules(_ => true);
        }

        if (blockConditionsArray.Any())
        {
            // Block conditions are OR-ed, so a frame matching any one block condition is blocked.
            blockPredicate = CreatePredicateForInfo(blockConditionsArray, _ => false);
        }
        else
        {
            blockPredicate = _ => false;
        }

        if (passConditionsArray.Any())
        {
            passPredicate = CreatePredicateForInfo(passConditionsArray, _ => false);
        }
        else
        {
            // With no pass conditions, everything not blocked passes.
            passPredicate = _ => true;
        }

        // Block wins over pass. A frame is kept only if it matches no block condition and at least
        // one pass condition.
        Predicate<IGenericLogFileLineContainer> frameFilter = a => blockPredicate.Invoke(a) == false
                                                     && passPredicate.Invoke(a);

        return new FilterRules(frameFilter);
    }

    /// <summary>
    /// Creates a given predicate based on filter conditions.
    /// </summary>
    /// <param name="monitoringInfos">given filter conditions</param>
    /// <param name="initPredicate">given initial predicate</param>
    /// <returns>A predicate based on the given filter conditions</returns>
    private static Predicate<IGenericLogFileLineContainer> CreatePredicateForInfo(
        IEnumerable<ILogFileFilterCondition> monitoringInfos,
        Predicate<IGenericLogFileLineContainer> initPredicate)
    {
        Predicate<IGenericLogFileLineContainer> predicate = initPredicate;
        foreach (ILogFileFilterCondition item in monitoringInfos)
        {
            Predicate<IGenericLogFileLineContainer> directionPredicate;
            // Each closure captures this per-iteration copy of the condition.
            ILogFileFilterCondition localInfo = item;
            Predicate<IGenericLogFileLineContainer> frameIdPredicate = _ => true;
            if (localInfo.FrameDirection == Enums.Direction.Both)
            {
                directionPredicate = _ => true;
            }
            else
            {
                // The cast assumes every line yields a CANDatagram, and any other datagram type
                // throws when the predicate runs.
                directionPredicate = a =>
                                         ((CANDatagram)a.AsDatagram()).Direction
                                         == localInfo.FrameDirection.ToMonitoringDataServiceDirection();
            }

            Predicate<IGenericLogFileLineContainer> uniqueIdPredicate = a =>
                                                                            ((CANDatagram)a.AsDatagram()).ControllerId
                                                                            >= localInfo.ControllerMinId
                                                                            && ((CANDatagram)a.AsDatagram()).ControllerId
                                                                            <= localInfo.ControllerMaxId;
            // When both frame ID bounds equal int.MaxValue, the ID range is treated as
            // unrestricted.
            if (!(localInfo.FrameMaxId == int.MaxValue && localInfo.FrameMinId == int.MaxValue))
            {
                frameIdPredicate = a =>
                                       ((CANDatagram)a.AsDatagram()).Id <= localInfo.FrameMaxId
                                        && ((CANDatagram)a.AsDatagram()).Id >= localInfo.FrameMinId;
            }

            // The previous predicate is captured in a local so that the new lambda chains to it
            // rather than to itself, which would recurse forever.
            Predicate<IGenericLogFileLineContainer> previousPredicate = predicate;
            predicate = a => previousPredicate.Invoke(a)
                             || (directionPredicate.Invoke(a) && uniqueIdPredicate.Invoke(a)
                                                              && frameIdPredicate.Invoke(a));
        }

        return a => predicate.Invoke(a);
    }

    /// <summary>
    /// Represents a Filter condition.
    /// </summary>
    public class FilterRules
    {
        /// <summary>
        /// The predicate that makes up the Filter condition.
        /// </summary>
        private readonly Predicate<IGenericLogFileLineContainer> predicate;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterRules"/> class
        /// </summary>
        /// <param name="predicate">The given predicate that describes the filter condition</param>
        public FilterRules(Predicate<IGenericLogFileLineContainer> predicate)
        {
            this.predicate = predicate;
        }

        /// <summary>
        /// Gets the predicate that describes the filter condition
        /// </summary>
        public Predicate<IGenericLogFileLineContainer> FilterPredicate => this.predicate;
    }
}

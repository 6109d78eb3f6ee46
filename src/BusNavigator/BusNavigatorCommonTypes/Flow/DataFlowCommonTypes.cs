/*
 * Declares flow event kinds and generic source and sink contracts whose out and in variance let a
 * source of a derived type accept a sink of a base type.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Flow
{
    public enum EventType : byte
    {
        MonitorStart, MonitorStop, SynchronizationStart, SynchronizationStop, MeasurementStart, MeasurementStop, Alive, BusStatisticsFrame, BusInfoFrame
    }

    public interface IDataSource<out T>
    {
        bool Accept(IDataSink<T> sink);
    }

    public interface IDataSink<in T>
    {
        void Give(T t);
    }

 


   
}

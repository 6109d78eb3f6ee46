namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base
{
    /// <summary>
    /// This interface is used to update a given model. Each Bustype specific BusStatisticProvider
    /// must have its own updater.
    /// </summary>
    internal interface IBusStatisticUpdater
    {
        /// <summary>
        /// Produces a new model from the current one; the current model is passed in, the updated
        /// one returned via out.
        /// </summary>
        void UpdateModel(IBusStatisticValueModel currentModel, double updateTime, IBusStatisticUpdateModel updateModel, out IBusStatisticValueModel updatedModel);
        void Reset();
    }
}

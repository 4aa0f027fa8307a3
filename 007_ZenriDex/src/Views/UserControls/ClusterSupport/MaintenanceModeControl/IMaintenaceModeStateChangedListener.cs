namespace ZenriDex.Views.UserControls.ClusterSupport.MaintenanceModeControl
{
	public interface IMaintenaceModeStateChangedListener
	{
		/// <summary>
		/// <see cref="ChildClusterPage"/> will implement this interface to get an event when the maintenance switch state has changed.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">event args.</param>
		void OnMaintenaceModeStateChanged (object sender, MaintenaceModeControlModel maintenaceModeControlModel);
	}
}

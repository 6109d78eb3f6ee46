using System.ComponentModel;
using System.Runtime.InteropServices;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Interfaces
{
	/// <summary>
	/// This delegate represent an event handler to provide changes
	/// in the <see cref="INotifyPropertyValueChanged"/> Value.
	/// </summary>
	/// <param name="sender">The sender.</param>
	/// <param name="e">The <see cref="PropertyValueChangedEventArgs{T}"/> instance containing the event data.</param>
	public delegate void PropertyValueChangedEventHandler<T>(object sender, PropertyValueChangedEventArgs<T> e);
	/// <summary>
	/// This interface provides an event to notify, when the specific property value has been changed.
	/// </summary>
	[ComVisible(false)]
	[Description("INotifyPropertyValueChanged interface")]
	public interface INotifyPropertyValueChanged<T>
	{
		/// <summary>
		/// Gets the current value.
		/// </summary>
		/// <value>The current value.</value>
		T Value { get; }

		/// <summary>
		/// Occurs when the value of an <see cref="INotifyPropertyValueChanged"/> property has changed.
		/// </summary>
		event PropertyValueChangedEventHandler<T> PropertyValueChanged;
	}
}

using System.ComponentModel;

namespace SolmeTix.MaskedEdit
{
	/// <summary>
	/// Base of the form models: holds the frame's state and raises PropertyChanged for them.
	/// </summary>
	public abstract class Frame : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void FirePropertyChanged(string propertyName)
			=> PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		private string _state;

		public string State
		{
			get => _state;
			set
			{
				if (_state == value) return;
				_state = value;
				FirePropertyChanged(nameof(State));
			}
		}
	}
}

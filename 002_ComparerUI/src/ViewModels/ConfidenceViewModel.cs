using System.Windows.Input;
using ComparerUI.Commands;

namespace ComparerUI.ViewModels
{
    public class ConfidenceViewModel : BaseViewModel
    {
        /// <summary>
        /// Read during construction, so CompareManager must already be set.
        /// </summary>
        private int percentValue = BaseViewModel.CompareManager.GetAlpha();

        // Percentage of confidence value
        public int PercentValue
        {
            get => percentValue;
            set
            {
                SetProperty(ref percentValue, value);
                // Converts confidence to alpha, so 95 gives (100 - 95) / 100.0 = 0.05. It runs
                // even when SetProperty saw no change.
                BaseViewModel.CompareManager.SetAlpha((100 - value)/ 100.0);
            }
        }

        // Test to determine if its possible to increment value
        public bool Incrementable { get => PercentValue < 100; }

        // Test to determine if its possible to decrement value
        public bool Decrementable { get => PercentValue > 0; }

        // Command to increment value
        public ICommand IncrementCommand { get; set; }

        // Command to decrement value
        public ICommand DecrementCommand { get; set; }

        public ConfidenceViewModel()
        {
            IncrementCommand = new RelayCommand(Increment);
            DecrementCommand = new RelayCommand(Decrement);
        }

        /// <summary>
        /// Decrementable and Incrementable have no setters, so they are raised here after each
        /// step.
        /// </summary>
        private void Decrement(object obj)
        {
            PercentValue--;
            Invoke("Decrementable");
            Invoke("Incrementable");
        }

        private void Increment(object obj)
        {
            PercentValue++;
            Invoke("Decrementable");
            Invoke("Incrementable");
        }
    }
}

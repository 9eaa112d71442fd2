using System.Collections.Generic;
using System.Windows.Input;
using ComparerUI.Commands;

namespace ComparerUI.ViewModels
{
    /// <summary>
    /// Writes the same static CompareManager alpha as ConfidenceViewModel.
    /// </summary>
    public class FilterViewModel : BaseViewModel
    {
        /// <summary>
        /// Read during construction, so CompareManager must already be set.
        /// </summary>
        private int percentValue = BaseViewModel.CompareManager.GetAlpha();

        // Expressions returned by the manager
        public IEnumerable<string> Expressions
        {
            // Builds a new list of nine fixed strings on every read.
            get => new List<string>
            {
                "Expression 1", "Expression 2", "Expression 3", "Expression 4", "Expression 5", "Expression 6", "Expression 7", "Expression 8", "Expression 9"
            };
        }

        // Percentage of confidence value
        public int PercentValue
        {
            get => percentValue;
            set
            {
                SetProperty(ref percentValue, value);
                // Converts confidence to alpha, so 90 gives (100 - 90) / 100.0 = 0.1. It runs even
                // when the value is unchanged.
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

        // Constructor for FilterViewModel
        public FilterViewModel()
        {
            IncrementCommand = new RelayCommand(Increment);
            DecrementCommand = new RelayCommand(Decrement);
        }

        /// <summary>
        /// Re-raises the computed bounds that limit the range to 0 to 100.
        /// </summary>
        private void Decrement(object obj)
        {
            PercentValue--;
            Invoke("Decrementable");
            Invoke("Incrementable");
        }

        /// <summary>
        /// Re-raises the computed bounds that limit the range to 0 to 100.
        /// </summary>
        private void Increment(object obj)
        {
            PercentValue++;
            Invoke("Decrementable");
            Invoke("Incrementable");
        }
    }
}

/*
 * A scenario response with its reported Value and Expression, plus the comparison results that
 * MainViewModel writes back; those two results notify so bound views refresh.
 */
namespace ComparerUI.Models
{
    public class Response : ProjectItem
    {
        private bool hasSignificantDeviation;
        private double deviation;

        /// <summary>
        /// Nullable, but the comparison casts it to double, so it must hold a value for any
        /// response being compared.
        /// </summary>
        public double? Value { get; set; }

        public string Expression { get; set; }

        public bool HasSignificantDeviation
        {
            get { return hasSignificantDeviation; }
            set { SetProperty(ref hasSignificantDeviation, value); }
        }

        public double Deviation
        {
            get { return deviation; }
            set { SetProperty(ref deviation, value); }
        }
    }
}

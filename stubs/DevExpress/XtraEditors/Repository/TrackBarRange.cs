// Stand-in for DevExpress.XtraEditors.Repository.TrackBarRange (DevExpress is not served): the two ends of a range track bar's value.
namespace DevExpress.XtraEditors.Repository
{
    public struct TrackBarRange
    {
        public TrackBarRange(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public int Minimum { get; set; }
        public int Maximum { get; set; }

        public override string ToString() => Minimum + " - " + Maximum;
    }
}

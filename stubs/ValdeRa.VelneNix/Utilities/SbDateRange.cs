// Stand-in for the component library's date utilities: the date range that SbDateRangePicker binds.
namespace ValdeRa.VelneNix.Utilities.DateUtils;

public class SbDateRange
{
    public DateOnly? Start { get; set; }

    public DateOnly? End { get; set; }
}

// Stand-in for the terminal SDK's database types.
namespace Ralsalio.ValsaRen.Maci
{
    public partial class Record { }
    public class DatabaseFormat { }
}

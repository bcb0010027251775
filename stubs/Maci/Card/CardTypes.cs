// Stand-in for the terminal SDK's card types.
namespace Ralsalio.ValsaRen.Maci
{
    public enum CardType { }
    public enum CardProfileType { }

    public class CardProfile { }
}

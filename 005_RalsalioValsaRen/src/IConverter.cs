/*
 * Declares a two-way conversion between two types, forward and reverse.
 */
namespace Ralsalio.ValsaRen
{
    internal interface IConverter<From, To>
    {
        To Convert(From from);

        From ReverseConvert(To to);
    }
}

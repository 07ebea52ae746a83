/*
 * D40 provider that inherits every command frame unchanged.
 */
namespace DralaTix.Meter.Fora
{
    public class ForaCommandProviderD40 : ForaCommandProvider
    {
    }
}

/*
 * Declares a single parameterless check that answers true or false.
 */
namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    public interface ITest
    {
        bool CzyDziala();
    }
}

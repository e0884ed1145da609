/*
 * Two cardinalities: a single item or many items.
 */
namespace GaltaLix.SKD.Common.BusinessLogic.Data {
    public enum CardinalityType {
        One,
        Many
    }
}

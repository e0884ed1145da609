/*
 * Possible outcomes of running a control, including a not-critical failure.
 */
namespace GaltaLix.SKD.Common.BusinessLogic.Control {
    public enum EControlResult {
        Performed,
        UnableToPerform,
        UnableToPerform_NotCritical,
        Aborted
    }
}

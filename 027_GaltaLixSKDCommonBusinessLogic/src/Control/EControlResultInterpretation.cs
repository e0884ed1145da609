/*
 * Ways a control result may be interpreted when reported.
 */
namespace GaltaLix.SKD.Common.BusinessLogic.Control {
    public enum EControlResultInterpretation {
        Positive,
        Negative,
        Notice,
        SystemNotice
    }
}

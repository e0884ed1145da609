namespace JALLANIA.Kontrole.Kontrole
{
    using GaltaLix.SKD.Common.BusinessLogic;
    using GaltaLix.SKD.Common.BusinessLogic.Control;
    using log4net;
}

namespace JALLANIA.Kontrole.Kontrole
{
}

/*
 * Declares a WCF contract for the DDGDziennikZgloszen workflow tied to a work-file id. One
 * operation creates the journal and one prepares an existing journal for editing. A third commits
 * all collected changes and a fourth cancels the journal's transaction. The create and prepare
 * operations return documents, change scope, submitters and a transaction id through out
 * parameters, and WCF carries these in the reply message.
 */
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using System.Collections.Generic;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    [ServiceContract]
    public interface IZatwZmianyNaPodstOperatu
    {
        /// <summary>
        /// WCF puts parameter names, including idTrsansakcjiDziennika, into the message, so
        /// renaming any of them breaks existing clients.
        /// </summary>
        [OperationContract]
        DDGDziennikZgloszen StworzDziennikZglDlaRobotyGeod(UserSession pUserSession, long idPlikuRoboty, out List<DDGDokument> dokumenty, out List<DDGZakresZmianZgloszeniaElem> zakresZmian, out List<DDGPodmiotEwid> dzZglaszajacy, out long idTrsansakcjiDziennika);
        /// <summary>
        /// Adds the existing journal id and czyKorekta to the inputs of
        /// StworzDziennikZglDlaRobotyGeod, and returns the same four out values.
        /// </summary>
        [OperationContract]
        DDGDziennikZgloszen PrzygotujEdycjeDziennikaZgloszen(UserSession pUserSession, long idPlikutRoboty, long idDziennikaZgl, out List<DDGDokument> dokumenty, out List<DDGZakresZmianZgloszeniaElem> zakresZmian, out List<DDGPodmiotEwid> dzZglaszajacy, out long idTransakcjiDziennika, bool czyKorekta);
        /// <summary>
        /// Takes only the journal id, not the transaction id that the create and prepare calls
        /// return.
        /// </summary>
        [OperationContract]
        void OdwolajTransakcjeDziennika(UserSession pUserSession, long idDziennikaZgl);
        /// <summary>
        /// Added and removed documents and submitters go in separate lists. dokumentyObiekty maps a
        /// long to an inner map from long to bool, and object ids are split into normal and
        /// technical lists.
        /// </summary>
        [OperationContract]
        void ZatwierdzZmianeNaPodstOperatu(UserSession pUserSession, DDGDziennikZgloszen dziennik, List<DDGDokument> dokumentyDodane, List<DDGDokument> dokumentyUsuniete, List<DDGPodmiotEwid> zglaszajacyDodani, List<DDGPodmiotEwid> zglaszajacyUsunieci, List<DDGZakresZmianZgloszeniaElem> zakresDziennika, long idPlikuRobotyGeod, string opisTransakcji, Dictionary<long, Dictionary<long, bool>> dokumentyObiekty, List<long> listaIdObiektowZmianyNormalnej, List<long> listaIdObiektowZmianyTechnicznej, bool czyKorekta);
    }
}

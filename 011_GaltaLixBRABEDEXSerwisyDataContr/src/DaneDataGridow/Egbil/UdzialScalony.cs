/*
 * Gathers into one data contract the parts of a share together with its subject: one slot for each
 * share kind, one for each subject kind, and the list of persons in a marriage. Every slot is a
 * public field with no checks, so a caller may fill any of them. The class reported by
 * KlasaObiektu comes from the klasa field rather than being fixed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;

using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class UdzialScalony : DDGObiekt
    {
        [DataMember]
        public DDGUdzialWld UdzialWld;
        [DataMember]
        public DDGUdzialWls UdzialWls;
        [DataMember]
        public DDGUdzialGosp UdzialGosp;

        [DataMember]
        public DDGUdzialDzierz UdzialDzierz;
        [DataMember]
        public DDGUdzialHip UdzialHip;

        [DataMember]
        public DDGInstytucja Instytucja;
        [DataMember]
        public DDGOsobaFiz OsobaFiz;
        [DataMember]
        public DDGMalzenstwo Malzenstwo;
        [DataMember]
        public IList<DDGOsobaFiz> MalzenstwoOsoby;
        [DataMember]
        public DDGPodmiotGrupowy PodmiotGrupowy;
        [DataMember]
        public EKlasaObiektu klasa;

        public override object Clone()
        {
            throw new NotImplementedException();
        }

        public override EKlasaObiektu KlasaObiektu
        {
            get
            {
                // Returns whatever was last assigned to klasa, or the enum's default value if
                // nothing was; the result does not depend on which slots are filled.
                return this.klasa;
            }
        }
    }
}

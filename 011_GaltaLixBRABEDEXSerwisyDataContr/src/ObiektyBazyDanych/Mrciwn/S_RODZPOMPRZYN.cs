/*
 * Carries one lookup row keyed by IDRODZPOMPRZYN, with a code, description, priority, active flag
 * and OZNPOMPRZYN, as DataMember properties over private fields.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RODZPOMPRZYN
    {
        private Int64 _IDRODZPOMPRZYN;
        private String _KODPOMPRZYN;
        private String _OPISPOMPRZYN;
        private Int64 _PRIORYTET;
        private Int64 _CZYAKTYWNY;
        private String _OZNPOMPRZYN;

        /// <summary>
        /// The key is named IDRODZPOMPRZYN, while the code and description properties drop the RODZ
        /// part. Serialized element names follow these property names exactly, so clients must use
        /// them as written.
        /// </summary>
        [DataMember]
        public Int64 IDRODZPOMPRZYN { get { return _IDRODZPOMPRZYN; } set { _IDRODZPOMPRZYN = value; } }

        [DataMember]
        public String KODPOMPRZYN { get { return _KODPOMPRZYN; } set { _KODPOMPRZYN = value; } }

        [DataMember]
        public String OPISPOMPRZYN { get { return _OPISPOMPRZYN; } set { _OPISPOMPRZYN = value; } }

        [DataMember]
        public Int64 PRIORYTET { get { return _PRIORYTET; } set { _PRIORYTET = value; } }

        [DataMember]
        public Int64 CZYAKTYWNY { get { return _CZYAKTYWNY; } set { _CZYAKTYWNY = value; } }

        [DataMember]
        public String OZNPOMPRZYN { get { return _OZNPOMPRZYN; } set { _OZNPOMPRZYN = value; } }

    }

}

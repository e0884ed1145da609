/*
 * Declares an empty public class with no fields, members or serialization attributes.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    public class UR_PASS_RULES
    {
    }
}

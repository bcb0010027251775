/*
 * Maps values of two library enums to their positions among each enum's defined values through one
 * shared generic helper.
 */
using System;
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    static class ExtensionMethods {
            static int GetEnumIndex<T>(T enumValue)
            {
                // Values come ordered by underlying value, so members 0 and 5 give indexes 0 and
                // 1; an undefined value gives -1.
                return Array.IndexOf(Enum.GetValues(typeof(T)), enumValue);
            }

            public static int GetIndex(this BioDataIdentifier value)
            {
                return GetEnumIndex(value);
            }

            public static int GetIndex(this BioDataFormat value)
            {
                return GetEnumIndex(value);
            }
    }
}

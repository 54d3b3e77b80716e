/*
 * Bits of a Navisworks condition's flags. The importer reads only Not and Or, so 96 (32 + 64)
 * means a negated condition joined with OR.
 */
using System;

namespace Welletec.Pilot.Bim.SDK.ImportSearchSetsSample.Import
{
    [Flags]
    public enum NavisFlags
    {
        IgnoreUserCategory = 1,
        IgnoreInternalCategory = 2,
        IgnoreUserProperty = 4,
        IgnoreInternalProperty = 8,
        IgnoreStringCase = 16,
        Not = 32,
        Or = 64,
        IgnoreDiacriticSigns = 128,
        IgnoreStringSignsWidth = 256
    }
}

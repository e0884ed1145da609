/*
 * Outcomes of checking a single file, with fixed numeric values.
 */
namespace GaltaLix.SKD.Common.BusinessLogic.Data {
    public enum FileValidationResult {
        Ok = 0,
        FileDoesNotExist = 1,
        OptionalFileDoesNotExist = 2,
        IncorrectFormat = 3,
        FileIsRedundant = 4
    }
}

/*
 * Kinds of user test; ActualTest is the only one defined.
 */
namespace QuaviNia.XTime.AIStudy.Enum;

public enum UserTestType
{
    ActualTest
}

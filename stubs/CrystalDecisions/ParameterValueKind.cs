// Stand-in for the Crystal Reports engine's shared types (CrystalDecisions.Shared): the code uses only the kinds of a
// report parameter. The reports themselves are rendered by the program's own src/Helpers/CrystalHelper.cs.
namespace CrystalDecisions.Shared
{
  public enum ParameterValueKind
  {
    NumberParameter, CurrencyParameter, BooleanParameter, DateParameter, StringParameter, DateTimeParameter, TimeParameter
  }
}

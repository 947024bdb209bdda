namespace bravator.Json
{
  /// <summary>
  /// Represents a generic/simple return value
  /// </summary>
  public class SimpleAjaxResult
  {
    public bool success { get; set; }
    public string message { get; set; }

    public SimpleAjaxResult(bool success, string message)
    {
      this.success = success;
      this.message = message;
    }
  }
}

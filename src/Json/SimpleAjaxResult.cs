/*
 * Plain result objects that are serialized as a success flag and a message. The lowercase property
 * names give the serialized keys directly.
 */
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

  /// <summary>
  /// The generic form lets the flag and the message be any types while keeping the same two keys.
  /// </summary>
  public class SimpleAjaxResult<T1, T2>
  {
    public T1 success { get; set; }
    public T2 message { get; set; }

    public SimpleAjaxResult(T1 success, T2 message)
    {
      this.success = success;
      this.message = message;
    }
  }
}

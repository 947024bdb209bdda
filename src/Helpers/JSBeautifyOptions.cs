/*
 * Holds nullable indent and newline settings for beautifying JavaScript; any can stay unset.
 */
namespace bravator.Helpers {
	public class JSBeautifyOptions {
		public int? indent_size { get; set; }
		public char? indent_char { get; set; }
		public int? indent_level { get; set; }
		public bool? preserve_newlines { get; set; }
	}
}

/*
 * Maps a numeric column style code to Ext grid column settings: an xtype name and, for some
 * styles, a renderer. The renderer is either JavaScript function source or the name of a
 * script-side renderer. Both results come back through ref parameters. A code with no matching
 * case leaves both values as the caller passed them, and cases that set only xtype keep the
 * caller's renderer.
 */
using System;
using System.Web;

namespace bravator.Helpers
{
    internal static class GridMethods
    {
        /// <summary>
        /// Callers should preset renderer and xtype, because an unlisted nStyle returns them
        /// unchanged. For example, IntegerNumber sets xtype to numbercolumn but leaves renderer as
        /// passed.
        /// </summary>
        public static void ParseStyle(int nStyle, ref string renderer, ref string xtype)
        {
            switch(nStyle)
            {
                // DefaultString and IntegerNumber rely on the built-in Ext column types, so they
                // set no renderer.
                case ExtGridColumn.ColumnType.DefaultString: xtype = "gridcolumn"; break;
                case ExtGridColumn.ColumnType.IntegerNumber:
                    xtype = "numbercolumn";
                    break;
                case ExtGridColumn.ColumnType.CheckBox:
                    // Null or undefined shows "?". A value that loosely equals 0 or '0' shows a
                    // disabled unchecked box, and anything else (for example 1 or 'true') shows a
                    // disabled checked box.
                    renderer = @"function(val) { return ( val == undefined || val == null ) ? ""?"" : ( val == '0'|| val == 0 ) ? ""<input type='checkbox' disabled='true' />"" : ""<input type='checkbox' disabled='true' checked=checked />""; }";
                    xtype = "gridcolumn";
                    break;
                case ExtGridColumn.ColumnType.DateTime:
                    // Date.parse is tried on the string first; only if that fails is the string
                    // read as milliseconds, so "1500" becomes 1500 ms. The output is date only, in
                    // the default Ext date format. Null gives null, and an unparseable value gives
                    // ''.
                    renderer = @"function(val) { 
                        if(val == undefined || val == null)
                            return null;
                        var sVal = val.toString();

						var ticks = (isNaN(Date.parse(sVal))) ? parseFloat(sVal) : Date.parse(sVal);
						if ( isNaN(ticks) ) return '';

						var date = new Date(ticks);
						if ( date === undefined || date === null ) return '';

						return Ext.util.Format.date( date );
					}";
                    xtype = "gridcolumn";
                    break;
                case ExtGridColumn.ColumnType.Time:
                    // Unlike DateTime, the value is always read as milliseconds, never through
                    // Date.parse. Local hours and minutes are padded by formatTime, so 9 and 5
                    // give "09:05" after the date. A non-numeric value returns null.
                    renderer = 
					@"function(val) {
                                        if(val == undefined || val == null)
                                            return null;
										
										var ticks = parseFloat(val);
										if ( isNaN(ticks) ) return null;

                                        function formatTime(input) { return (input < 10) ? '0' + input : input };

                                        var date = new Date(ticks);

                                        var time = formatTime(date.getHours()) + ':' + formatTime(date.getMinutes());
                                        return Ext.util.Format.date(date) + ' ' + time; 
                                    }";
                    xtype = "gridcolumn";
                    break;
                case ExtGridColumn.ColumnType.FloatNumber:
                    // Only the renderer name is passed here, so the function itself is resolved on
                    // the client.
                    renderer = "Ext.grid.FloatRenderer";
                    xtype = "gridcolumn";
                    break;
                // Style 12 handles three input shapes. A string that starts with 'date/' and is 18
                // or 19 characters long ('date/' plus 13 or 14 digits, such as
                // 'date/1500000000000') is formatted like Time. A numeric string containing a
                // point is reformatted with the grid's decimal separator. Anything else is
                // returned unchanged.
                case 12:
                    // For the decimal case, separators are read from the NumberColumn format,
                    // falling back to '0,000.'. Scanning backwards, the first separator found
                    // becomes the decimal one and the next becomes the thousands one. With
                    // '0,000.', "1234.5" stays "1234.5"; with '0.000,00' it becomes "1234,5". No
                    // grouping is ever inserted.
                    renderer = @"function(val) {
                                      if(val == undefined || val == null)
                                            return null;
                                       
                                       var dateInput = val.toString();
                                       var prefix = 'date/';
                                        
                                       // Regex expression for decimal numbers
                                       var deciReg = /^\d*\.?\d*$/;

                                        if((dateInput.lastIndexOf(prefix, 0) === 0) && (dateInput.length == 19 || dateInput.length == 18))
                                        {
                                                val = dateInput.replace(prefix, '');
                                                var ticks = parseFloat(val);
										        if ( isNaN(ticks) ) return null;

                                                function formatTime(input) { return (input < 10) ? '0' + input : input };

                                                var date = new Date(ticks);

                                                var time = formatTime(date.getHours()) + ':' + formatTime(date.getMinutes());
                                                return Ext.util.Format.date(date) + ' ' + time; 
                                        }
                                        else if((dateInput.indexOf('.') != -1) && (deciReg.test(dateInput)))
                                        {
                                                var format = '0,000.';

                                                // Declare variables.
                                                   var thousands = '';
                                                   var decimal = '';
                                                   var thous_Temp = '' ;
                                                   var deci_Temp = '' ; 

                                                if(thousands == '' && decimal== '')
                                                {
                                                    if (Ext.grid.NumberColumn !== undefined && Ext.grid.NumberColumn.prototype.format !== undefined)
                                                         format = Ext.grid.NumberColumn.prototype.format;

                                                       // Fix the format.
                                                        format = format.replace('/i', '').replace(String.fromCharCode(160), ' ');

                                                        // Iterate backwards and assign values as necessary.
                                                        for (var i = format.length; i > 0; i--) {
                                                            var cur = format.charAt(i);
                                                            if (cur == ' ' || cur == ',' || cur == '.') {
                                                                if (decimal == '') decimal = cur;
                                                                else thousands = cur;
                                                            }
                                                        }

                                                        if (thousands == '')
                                                            if (decimal == ',') thousands = '.';
                                                            else thousands = ',';

                                                     thous_Temp = thousands;
                                                     deci_Temp = decimal;
                                               }


                                              decimal = deci_Temp || '.';
                                              thousands = thous_Temp || ',';

                                             // Some code to fix a known issue with char code 160.
                                             thousands = thousands.replace(String.fromCharCode(160), ' ');
                                            
                                             // Convert to string.
                                               v = (val || '0').toString();

                                               // Strip the number of the thousands.
                                               for (var i = 0; i < v.length; i++)
                                                    v = v.replace(',', '');

                                               // Replace the decimal separator.
                                                  for (var i = 0; i < v.length; i++)
                                                     v = v.replace('.', decimal);

                                               // Return the string.
                                                  return v;
                                       }
                                       else
                                       {
                                            return val;
                                       }
                            }";
                    xtype = "gridcolumn";
                    break;


                case 13:
                    // Style 13 also uses a named client-side renderer instead of inline source.
                    renderer = "Ext.grid.PassFailRenderer";
                    xtype = "gridcolumn";
                    break;

            }


        }
    }

}

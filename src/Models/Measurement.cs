/*
 * Carries one measurement record as plain auto-properties with no logic, defaults or validation,
 * so whatever fills it decides what each field holds. Most fields are nullable and stay null when
 * absent; a few are plain int and fall back to 0.
 */
using System;
using System.Web;
using Type = bravator.Models.Type;

namespace bravator.Models
{
    public class Measurement
    {
        public double? calc { get; set; }

        public double? decimals { get; set; }

        /// <summary>
        /// Set separately from epoch_time_msec; nothing here keeps the two in step.
        /// </summary>
        public long? epoch_time { get; set; }

        public long? epoch_time_msec { get; set; }

        public string instrument_id { get; set; }

        public int? is_folded { get; set; }

        /// <summary>
        /// Plain int, like is_test_point, rule and ssl_index: an unset value reads 0, which can't
        /// be told apart from an explicit 0.
        /// </summary>
        public int is_preconditioning { get; set; }

        public int is_test_point { get; set; }

        public string master_instrument_id { get; set; }

        public int? master_instrument_type_id { get; set; }

        public int? master_process_id { get; set; }

        public string master_process_name { get; set; }

        public int? master_profile_id { get; set; }

        public string master_profile_name { get; set; }

        public int? nominal_unit_id { get; set; }

        public int? process_id { get; set; }

        public string process_name { get; set; }

        public int? profile_id { get; set; }

        public string profile_name { get; set; }

        public int? row_id { get; set; }

        public int? row_index { get; set; }

        public int rule { get; set; }

        public int? scale_id { get; set; }

        public string source_file_path { get; set; }

        public int ssl_index { get; set; }

        public double? value { get; set; }

    }
}

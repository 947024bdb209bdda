using System;
using System.Collections.Generic;

namespace bravator.Helpers
{
    public static class Values
    {
        /// <summary>
        /// Stored l-flags: 0 is false, any other value true.
        /// </summary>
        public enum LogicalValue
        {
            False = 0
        }
    }

    /// <summary>
    /// Grid column styles (GridMethods.ParseStyle) that hold dates.
    /// </summary>
    public static class ColumnRenderType
    {
        public const int DateTime = 8;
        public const int Time = 10;
    }

    public enum ExtGridColumnRenderStyleType
    {
        String = 1,
        ImageCheckBoxTrueFalse = 3
    }

    /// <summary>
    /// ManualTemplateRows.nRowType. The limit rows are 1-3 and 10-12 (ImportHelper gives them a
    /// default resolution of 2).
    /// </summary>
    public enum t_RowType
    {
        Blank = 0,
        InsideLimit = 1,
        LessThanLimit = 2,
        GreaterThanLimit = 3,
        Textbox = 4,
        BooleanPass = 5,
        BooleanFail = 6,
        Checkbox = 7,
        ReportLabel = 8,
        BoldLabel = 9,
        InsideLimitRef = 10,
        LessThanLimitRef = 11,
        GreaterThanLimitRef = 12
    }

    public delegate string BasicAction(object input, object unused);

    public class LimitsPoco
    {
        public string RefNominal { get; set; }
        public string Nominal { get; set; }
        public double LowerLimit { get; set; }
        public double UpperLimit { get; set; }
        public string Description { get; set; }
    }

    public class SlopeAndOffset
    {
        public double Slope { get; set; }
        public double Offset { get; set; }
    }

    /// <summary>
    /// A model/field pair that compares by value.
    /// </summary>
    public class ModelFieldPair<T1, T2>
    {
        public ModelFieldPair(T1 model, T2 field)
        {
            cModel = model;
            cField = field;
        }

        public T1 cModel { get; private set; }
        public T2 cField { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as ModelFieldPair<T1, T2>;
            return other != null && EqualityComparer<T1>.Default.Equals(cModel, other.cModel) && EqualityComparer<T2>.Default.Equals(cField, other.cField);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T1>.Default.GetHashCode(cModel) * 31 + EqualityComparer<T2>.Default.GetHashCode(cField);
        }
    }

    /// <summary>
    /// UTC offset in hours of the result import that is running.
    /// </summary>
    public class UtcOffset
    {
        private static readonly UtcOffset instance = new UtcOffset();

        private UtcOffset()
        {
        }

        public static UtcOffset Instance { get { return instance; } }

        public double Offset { get; set; }
    }
}

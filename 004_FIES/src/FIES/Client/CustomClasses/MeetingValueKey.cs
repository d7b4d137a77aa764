/*
 * Key for a meeting value. It combines optional Guids for the parameter group, department,
 * parameter info and two attributes, an int Block with named codes in Blocks, a flag, a MinMonth
 * to MaxMonth range and an untyped parent row.
 */
using System;
using FIES.Entities;
using PriteTra.Expression;

namespace FIES.Client.CustomClasses
{
    public class MeetingValueKey
    {
        public Guid? ParameterGroup { get; set; }
        public Guid? Department { get; set; }
        public Guid? ParameterInfo { get; set; }
        public Guid? Attribute2 { get; set; }
        public Guid? Attribute3 { get; set; }
        public int Block { get; set; }
        public bool BlockParameterGroup { get; set; }
        public int MaxMonth { get; set; }
        public int MinMonth { get; set; }
        public object ParentRow { get; set; }

        /// <summary>
        /// Codes 1 to 6 are consecutive, and Total stands apart at 99.
        /// </summary>
        public static class Blocks
        {
            public const int Volume = 1;
            public const int Tarif = 2;
            public const int DSum = 3;
            public const int Coef = 4;
            public const int Months = 5;
            public const int Custom = 6;
            public const int Total = 99;
        }
    }
}

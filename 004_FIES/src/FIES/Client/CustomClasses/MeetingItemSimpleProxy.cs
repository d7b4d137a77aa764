/*
 * Plan proxy that keeps row values in ItemArray, with index-keyed dictionaries for modified and
 * child-modified values and a limit key.
 */
using System;
using System.Collections.Generic;
using VCLib.Client;
using FIES.Entities;

namespace FIES.Client.CustomClasses
{
    public class MeetingItemSimpleProxy : PlanProxy
    {
        public object[] ItemArray { get; set; }
        private readonly Dictionary<int, object> modifedData;
        private readonly Dictionary<int, object> childModifedData;
        /// <summary>
        /// Lazy and static, so a single Guid-to-int map is built on first Value access and is
        /// shared by every instance.
        /// </summary>
        static readonly Lazy<Dictionary<Guid, int>> _parameters;
        private PlanLimitKey key;

        public event ChangeBaseObjectEventHandler ChangeBaseObject;
    }
}

/*
 * Carries a backend reply listing a gateway's backups: glientId and gatewayId identify the source,
 * and data holds one BackupMetadata per backup.
 */
using System;
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ListBackupsMetadataResponse : BackendResponse
    {
        public string glientId { get; set; }

        public string gatewayId { get; set; }
        
        public List<BackupMetadata> data { get; set; }
    }

    public class BackupMetadata
    {
        public string backup { get; set; }
        
        /// <summary>
        /// If the reply omits date, it stays DateTime.MinValue rather than null.
        /// </summary>
        public DateTime date { get; set; }
        
        public string description { get; set; }
        
        public int devices { get; set; }
        
        public string mac { get; set; }
        
        public string name { get; set; }
        
        public int rules { get; set; }
    }
}

/*
 * Defines the data for creating a group: a name and a list of Child entries.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class CreateGroupParam
    {
        public List<Child> children { get; set; }
        public string name { get; set; }
    }
}

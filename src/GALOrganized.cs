/*
 * Buckets items into untyped create, update, delete and ignore Hashtables, and pairs each failed
 * item with a string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Models.LocalAgent
{
    public class GALOrganized<T>
    {
        public Hashtable ToCreate { get; set; }
        public Hashtable ToUpdate { get; set; }
        public Hashtable ToDelete { get; set; }
        public Hashtable ToIgnore { get; set; }
        public List<Tuple<T, string>> ToError { get; set; }
    }

}

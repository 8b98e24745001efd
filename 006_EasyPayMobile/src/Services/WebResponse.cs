/*
 * Response envelope with a success flag, reason and message (default empty) and an initially empty
 * payload list.
 */
using System;
using System.Collections.Generic;
using System.Web;


namespace EasyPayMobile.Services
{
    public class WebResponse<T>
    {
        public Boolean success { get;   set; } 
        public string reason { get; set; } = "";
        public string message { get;  set; } = "";
        public List<T> payload { get;  set; } = new List<T>();

    }
}

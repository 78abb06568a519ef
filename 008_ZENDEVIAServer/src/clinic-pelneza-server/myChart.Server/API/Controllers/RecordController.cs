using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Timers;
using System.Web;
using DaData;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
// using ZENDEVIA.Entities; // no such namespace: nothing of it is used here
using RabbitMQ.Client;
using VCLib.Common;
// using VCLib.Common.Collections; // no such namespace: nothing of it is used here
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.Server;
using VCLib.WebApi;
using IxbeVel.Server;
using org = ORG.Entities;
using ORG.Server;
// using VCLib.SDProcessing.DataHandlers; // no such namespace: nothing of it is used here
using VCLib.SDProcessing;
// using VCLib.Common.DataHandlers.Saga; // no such namespace: nothing of it is used here
// using VCLib.WebApi.BaseProvider; // no such namespace: nothing of it is used here
using ORG.Entities;

namespace ZENDEVIA.Server.API.Controllers
{
    public class PasswordInfo
    {
        public string password { get; set; }
    }



    public class UserRequest
    {
        public string referer { get; set; }
        public string lastname { get; set; }
        public string firstname { get; set; }
        public string middlename { get; set; }

        public string orgcode { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string speciality { get; set; }

        public List<UserRequestFile> files { get; set; }
    }

    public class UserRequestFile
    {
        public string filename { get; set; }
        public int filetype { get; set; }
    }
}

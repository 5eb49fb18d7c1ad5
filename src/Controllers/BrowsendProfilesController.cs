/*
 * Serves public browsing pages. Only Profiles reads data, loading every lancer row into its view,
 * while Index and Browse render views with no model.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using fViews.Models;

namespace fViews.Controllers
{
    public class BrowsendProfilesController : Controller
    {
        // GET: BrowsendProfiles
           DatabaseEntities1 de = new DatabaseEntities1();
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Browse()
        {
            return View();
        }
        public ActionResult Profiles()
        {
            return View (de.Lancers.ToList());
        }
    }
    }

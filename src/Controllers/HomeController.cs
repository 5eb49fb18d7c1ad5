/*
 * Renders the public site's static pages with no model and no database access. Its Index is where
 * logout and the admin search send the user.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace fViews.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Browse()
        {
            return View();
        }
        public ActionResult SignupL()
        {
            return View();
        }

        public ActionResult Login()
        {
            
            return View();
        }
        public ActionResult Profiles()
        {
            return View();
        }
    }
}

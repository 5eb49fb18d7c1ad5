/*
 * Runs the administrator area. A login with fixed credentials stores the admin name in session,
 * and an override of OnActionExecuting sends any request without that session key back to the
 * login page. Once signed in, the admin can list, add and delete client and lancer rows through
 * one DatabaseEntities1 context. Each add saves the first uploaded file under ~/Files and keeps
 * only its bare file name on the entity, then redirects to the matching listing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using fViews.Models;
using System.Data.Entity;

namespace fViews.Controllers
{
    public class AdminController : Controller
    {
          /// <summary>
          /// MVC builds a new controller for each request, so this context and the entities it
          /// tracks last for one request only.
          /// </summary>
          DatabaseEntities1 de = new DatabaseEntities1();
        // GET: Admin
        public ActionResult Index()
        {
           
            return View();
        }
        public ActionResult AdminLogin()
        
        {
          
            return View();
        }
        public ActionResult alog(Client c)
        {
           
            try { 
            // Compares the posted first-name and password fields with fixed literals. If either
            // field is null, Equals throws, and the catch sends the user to the same redirect as a
            // wrong password.
            if (c.cFname.Equals("siteadmin") && c.pssword.Equals("ADMIN_PASSWORD_PLACEHOLDER")){
                    // The filter below only checks that this key is non-null, so any value set
                    // here unlocks every admin action until the session is cleared, as
                    // DestroySession does.
                    Session["admin"] = c.cFname;
                    return RedirectToAction("Admin");
                }
            }
            catch (Exception ex)
            {
                return RedirectToAction("AdminLogin");
            }
            return RedirectToAction("AdminLogin");

        }
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            string action = filterContext.ActionDescriptor.ActionName;
            // Index, AdminLogin and alog are exempt so a signed-out user can reach the login form
            // and submit it. Setting Result stops the requested action from running.
            if (Session["admin"] == null && action != "Index" && action != "AdminLogin" && action != "alog")
            {
                filterContext.Result = RedirectToAction("AdminLogin");
            }
        }
        public ActionResult Admin()
        {
            return View();

        }
        public ActionResult ViewAllClints()
        {
            return View(de.Clients.ToList());

        }
        public ActionResult ViewAllLancers()
        {
            return View(de.Lancers.ToList());

        }
        public ActionResult AddClints()
        {
            return View();
        }
        public ActionResult Add(Client c)
        {
            try
            {
                // Takes the first file in the multipart request. Path.GetFileName drops any client
                // directory, so an upload named C:\pics\a.png is written to ~/Files/a.png and path
                // becomes a.png. The file is written before SaveChanges, so a failed insert leaves
                // it on disk.
                HttpPostedFileBase file = Request.Files[0];
                file.SaveAs(Server.MapPath("~/Files/" + Path.GetFileName(file.FileName)));
                c.path = Path.GetFileName(file.FileName);
               
                de.Clients.Add(c);
                de.SaveChanges();
                // Redirecting after the insert means a browser refresh reloads the listing instead
                // of posting the form again.
                return RedirectToAction("ViewAllClints");
            }
            catch (Exception ex)
            {
                // A request with no file, a failed write or a failed insert all end here and
                // render the Details view.
                return View("Details");
            }
        }
        public ActionResult AddLancer()
        {
            return View();
        }
        public ActionResult AddLan(Lancer s)
        {
            try
            {
                // Uses the same upload-then-insert order as Add, applied to a lancer and its
                // listing.
                HttpPostedFileBase file = Request.Files[0];
                file.SaveAs(Server.MapPath("~/Files/" + Path.GetFileName(file.FileName)));
                s.path = Path.GetFileName(file.FileName);

                de.Lancers.Add(s);
                de.SaveChanges();
                return RedirectToAction("ViewAllLancers");
            }
            catch (Exception ex)
            {
                return View("Details");
            }
        }
        public ActionResult Search(Client c)
        {
            // Contains becomes a substring match, so a search for ann also finds a lancer whose
            // display name is Joanne.
            List<Lancer> lancers= de.Lancers.Where(x => x.lDname.Contains(c.cDname)).ToList();
            if (lancers == null)
            {
                return RedirectToAction("Index", "Home");

            }
            return View("sProfiles", lancers);
       
        }
        /// <summary>
        /// Binds an ArrayList from the request. Search does not come through this action; it
        /// renders the sProfiles view directly with its own list.
        /// </summary>
        public ActionResult sProfiles(ArrayList list)
        {
            return View(list);
        }
        public ActionResult RemoveClints()
        {
        
            return View(de.Clients.ToList());
        }
        public ActionResult rClient(int id)
        {
            // First throws when no row has this id. The exception is not caught here, so it goes
            // to the global HandleErrorAttribute.
            Client cdetail = de.Clients.First(it => it.cId == id);
            de.Clients.Remove(cdetail);
            de.SaveChanges();
            return RedirectToAction("RemoveClints");
        }
        public ActionResult rLancer(int id)
        {
            // Same rule as rClient: an unknown id throws to the global error filter, and nothing
            // is removed.
            Lancer ld = de.Lancers.First(it => it.lId == id);
            de.Lancers.Remove(ld);
            de.SaveChanges();
            return RedirectToAction("RemoveLancer");
        }
        public ActionResult RemoveLancer()
        {

            return View(de.Lancers.ToList());
        }
    }
}

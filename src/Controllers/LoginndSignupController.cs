/*
 * Handles sign-up and login for clients and lancers, then job posting, bidding and reading bids. A
 * client who signs up or logs in is stored in Session["mysession"], and the client's display name
 * goes into Session["name"] through the name property; a lancer is stored in
 * Session["mysession1"]. That name scopes the later job queries, so cViewResponse, cViewPostedJobs
 * and DpostedJob see only jobs whose jPosterName equals it. Bids are linked to jobs by the job's
 * name text. DestroySession clears all of this state.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using fViews.Models;
namespace fViews.Controllers
{
    public class LoginndSignupController : Controller
    {
        /// <summary>
        /// Wraps Session["name"]. It reads as null until a client signs up or logs in in this
        /// session.
        /// </summary>
        public string name { get { return Session["name"] as string; } set { Session["name"] = value; } }
        DatabaseEntities1 de = new DatabaseEntities1();
        // GET: LoginndSignup
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Login()
        {
            return View();
        }
        public ActionResult LoginLancer()
        {
            return View();
        }
        public ActionResult Signup()
        {
            return View();
        }
        public ActionResult Add(Client c)
        {
            Client cdetail = new Client();
            try
            {
                HttpPostedFileBase file = Request.Files[0];
                file.SaveAs(Server.MapPath("~/Files/" + Path.GetFileName(file.FileName)));
                c.path = Path.GetFileName(file.FileName);
                de.Clients.Add(c);
                de.SaveChanges();
                // Reloads the row just inserted, by display name and password, so that the stored
                // entity goes into session. If an earlier row shares both values, First returns
                // whichever row the database yields first, not necessarily the new one.
                cdetail = de.Clients.First(m => m.cDname.Equals(c.cDname) && m.pssword.Equals(c.pssword));
               Session["mysession"] = cdetail;
                name = cdetail.cDname;
                return View("cAfterLofinMenu");
            }
            catch (Exception ex)
            {
                // Any failure, including a request with no uploaded file, renders the Details view
                // instead of redirecting.
                return View("Details");
            }
        }
        public ActionResult AddLancer(Lancer s)
        {
            Lancer ldetail = new Lancer();
            try
            {
                HttpPostedFileBase file = Request.Files[0];
                file.SaveAs(Server.MapPath("~/Files/" + Path.GetFileName(file.FileName)));
                s.path = Path.GetFileName(file.FileName);
                de.Lancers.Add(s);
                de.SaveChanges();

                ldetail = de.Lancers.First(m => m.lDname.Equals(s.lDname) && m.password.Equals(s.password));


                Session["mysession1"] = ldetail;
              
             
                return RedirectToAction("LsuccessShowJobs");
            }
            catch (Exception ex)
            {
                // Unlike client sign-up, a failure here redirects back to the lancer sign-up form.
                return RedirectToAction("SignupLancer");
            }
        }
        public ActionResult cAfterLofinMenu()
        {
            return View();


        }
        public ActionResult PostaJob()
        {
            return View();
        }
      
        /// <summary>
        /// jPosterName is stored as posted. The job appears in cViewPostedJobs and cViewResponse
        /// only for a client whose session name equals that text.
        /// </summary>
        public ActionResult AddJob(Job j)
        {
            de.Jobs.Add(j);
            de.SaveChanges();
            return View("cAfterLofinMenu");
        }
        public ActionResult Details()
        {
            return View();
        }
        public ActionResult SignupLancer()
        {
            return View();
        }
        public ActionResult Logincheck(Client c)
        {
            Client cdetail = new Client();
            try
            {
                // First throws when no client has both the given display name and password. The
                // empty catch lets control fall through to the loginunSuccess view.
                cdetail = de.Clients.First(m => m.cDname.Equals(c.cDname) && m.pssword.Equals(c.pssword));
               Session["mysession"] = cdetail;
                name = cdetail.cDname;
                return View("cAfterLofinMenu");
            }
            catch (Exception ex)
            {

            }

            return View("loginunSuccess");
        }
        public ActionResult LogincheckLancer(Lancer L)
        {

            Lancer ldetail = new Lancer();
            try
            {
                // Same lookup as client login, run against lancer display name and password. A
                // miss falls through to loginunSuccess.
                ldetail= de.Lancers.First(m => m.lDname.Equals(L.lDname) && m.password.Equals(L.password));


                Session["mysession1"]= ldetail;
                return RedirectToAction("LsuccessShowJobs");

            }
            catch (Exception ex)
            {

            }

            return View("loginunSuccess");
        }
        public ActionResult cLoginsuccess()
        {
            return View();
        }
        public ActionResult lLoginsuccess()
        {
            return View();
        }
        public ActionResult loginSuccess()
        {
            return View();
        }
    
        public ActionResult loginunSuccess()
        {
            return View();
        }
        public ActionResult Success()
        {
            return View();
        }
        public ActionResult Test()
        {
            return View(de.Clients.ToList());
        }
      
        public ActionResult LsuccessShowJobs()
        {


            return View();
        }
        public ActionResult LviewAllJobs()
        {
            return View(de.Jobs.ToList());
        }
        public ActionResult Bid()
        {
            return View();
        }
        /// <summary>
        /// The posted response is stored as it arrives. Its rJname text is what later links it to a
        /// job in cViewResponse.
        /// </summary>
        public ActionResult SaveBid(Response r)
        {
            de.Responses.Add(r);
            de.SaveChanges();
            return View("LsuccessShowJobs");
        }
        public ActionResult cViewResponse()
        {
            // Gathers the names of this client's jobs, then fetches responses whose rJname is one
            // of them. With jobs Logo and Site, only bids naming Logo or Site come back. Because
            // the match is by name alone, jobs that share a name also share bids.
            List<string> jobnames = new List<string>();
            try
            {
                List<Job> jobs = de.Jobs.Where(r => r.jPosterName.Equals(name)).ToList();
                foreach (Job j in jobs)
                {
                    jobnames.Add(j.jName);
                }
                List<Response> responses = de.Responses.Where(n => jobnames.Contains(n.rJname)).ToList();
                return View("cRes",responses);

            }
            catch (Exception ex)
            {

            }
            // Reached only when a query throws; renders the default view without a model.
            return View();
        }
        public  ActionResult cRes()
        {
           

            return View();
        }
        public ActionResult cViewPostedJobs()
        {

            try
            {
                // An empty list still renders this view. NoJobsPosted is reached only when the
                // query throws.
                List<Job> jobs = de.Jobs.Where(r => r.jPosterName.Equals(name)).ToList();
                return View(jobs);

            }
            catch (Exception ex)
            {
            }
            return RedirectToAction("NoJobsPosted");
        }
        public ActionResult NoJobsPosted()
        {

            return View();
        }
        public ActionResult DpostedJob(int id)
        {
           // Requiring both the id and the session's poster name limits deletion to the client's
           // own jobs. No match makes First throw, and that exception is not caught here.
           Job d = de.Jobs.First(it => it.Id == id && it.jPosterName.Equals(name));
            de.Jobs.Remove(d);
            de.SaveChanges();
            return RedirectToAction("cViewPostedJobs");
        }
        public ActionResult DestroySession()
        {
            // Clear removes every session key, including the admin flag, the client and lancer
            // entries and the stored name.
            Session.Clear();
            return RedirectToAction("Index","Home");
        }
    }
}

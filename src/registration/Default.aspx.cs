/*
 * Mails a conference registration form as plain text to a fixed recipient over SMTP. bSubmit_Click
 * calls SendMail and redirects back to the page on success. If sending throws, the form stays
 * filled in and DisplayMessage shows a red error.
 */
using System;

namespace AireQualityScience.registration
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void SendMail()
        {
            string From = "noreply@conference.example"; //sender email
            string To = "organizer@university.example"; //reciever Email
                                           //Subject of the Mail
            string subject = "Registration";
            // The name line joins title, first, middle and last names with single spaces, so an
            // empty middle name leaves two spaces. The work address follows after a blank line,
            // with city, state and zip on one line.
            string body = "From: " + tbTitle.Text + " " + tbFirst_name.Text + " " + tbMiddle_name.Text + " " + tbLast_name.Text + "\n";
            body += "Email: " + tbEmail.Text + "\n";

            body += "Subject: Registration\n";
            body += "Affiliation: " + tbAffiliation.Text + "\n";
            body += "\nWork Address: \n";
            body += tbWorkAddress1.Text + "\n";
            body += tbWorkAddress2.Text + "\n";
            body += tbCity.Text + " " + tbState.Text + " " + tbZip.Text + "\n";
            body += "\nEnd of Registration Info";
           
            // As on the abstract page, the host comes from the application's mail settings and the
            // send times out after 20 seconds.
            using (System.Net.Mail.SmtpClient smtpclient = new System.Net.Mail.SmtpClient
            {
                DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network,
                Credentials = new System.Net.NetworkCredential(From, "YOUR_SMTP_PASSWORD"),
                Timeout = 20000
            })
            {
                smtpclient.Send(From, To, subject, body);
            }



        }

        protected void bSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                SendMail();
                Response.Redirect(System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            catch (Exception)
            {
                DisplayMessage.Text = "The registration could not be sent. Please try again later.";
                DisplayMessage.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}

/*
 * Serves an abstract submission page with two independent postback actions. One checks an uploaded
 * file's extension, size and name clash, saves it under registration/Uploads and reports the
 * result in lblMessage. The other mails the form's text fields over SMTP, then reloads the page or
 * shows an error in DisplayMessage. The uploaded file is not attached to that mail.
 */
using System;
using System.Linq;


namespace AireQualityScience.registration
{
    public partial class AbstractSubmission : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        
            /// <summary>
            /// Checks run in order: file present, allowed extension, size, then a free name. The
            /// first check that fails sets lblMessage, so SaveAs runs only for a file that passed
            /// all four.
            /// </summary>
            protected void Button1_Click(object sender, EventArgs e)
            {
                if (FileUpload1.HasFile)
                {
                   //To get the file extensions
                    string fileExtension =
                            System.IO.Path.GetExtension(FileUpload1.FileName);
                    string[] fileExtensions = { ".doc", ".docx", ".pdf", ".jpg", ".txt", ".tif", ".tiff", ".png", ".gif" };
                    // Lowercasing makes the match case-insensitive, so "Report.PDF" gives ".pdf"
                    // and passes. GetExtension returns only the last extension, so
                    // "abstract.pdf.exe" gives ".exe" and is rejected.
                    if (!fileExtensions.Contains(fileExtension.ToLower()))
                    {
                        // This message leaves out ".tiff", which the list above accepts, so keep
                        // the two in step by hand.
                        lblMessage.Text = "Only files with .doc, .docx, .pdf, .txt, .jpg, .gif, .png, .tif extension are allowed";
                        lblMessage.ForeColor = System.Drawing.Color.Red;

                    }
                    // To checks for the file size when the user upload the file
                    else if (FileUpload1.PostedFile.ContentLength > 2097152) // 2MB
                    {
                        // Reached when ContentLength exceeds 2 * 1024 * 1024 = 2,097,152 bytes, so
                        // a file of exactly 2,097,152 bytes still passes.
                        lblMessage.Text = "Maximum file size (2MB) exceeded";
                        lblMessage.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        // GetFileName drops any folder part the browser sent, so only the bare
                        // name is joined onto the Uploads folder, and an existing file of that
                        // name is never overwritten.
                        string fileName = System.IO.Path.GetFileName(FileUpload1.FileName);
                        string filePath = System.IO.Path.Combine(
                                Server.MapPath("~/registration/Uploads/"), fileName);
                        if (!System.IO.File.Exists(filePath))
                        {
                            // To Save the file in folder
                            FileUpload1.SaveAs(filePath);
                            lblMessage.Text = "File Uploaded!";
                            lblMessage.ForeColor = System.Drawing.Color.Green;
                         } 
                        else
                        {
                            lblMessage.Text = "File already exists. Please submit the file with a different name or contact Jane Roe to remove the existing file.";
                            lblMessage.ForeColor = System.Drawing.Color.Red;
                    }

                }
                }
                else
                {
                    //If no file is uploaded through the web form page
                    lblMessage.Text = "Please select a file to upload";
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                }
            }

            /// <summary>
            /// Puts one labelled form field per line with the abstract text last, then sends it
            /// from the fixed sender to the fixed recipient. Exceptions are left to the caller.
            /// </summary>
            protected void SendMail()
            {
                string From = "noreply@conference.example"; //sender email
                string To = "organizer@university.example"; //reciever Email
                 //Subject of the Mail
                string subject = "Abstract Submission";
                string body = "From: " + tbFirst_name.Text + " " + tbLast_name.Text + "\n";
                body +=  "Email: " + tbEmail.Text + "\n";
                
                body += "Subject: Abstract Submission\n";
                body += "Format: " + ddlPresent.SelectedItem + "\n";
                body += "Category: " + ddlCategory.SelectedItem + "\n";
                body += "Abstract Title: " + tbTitle.Text + "\n";
                body += "Coauthors: " + tbCoauthors.Text + "\n";
                body += "Abstract Text: \n" + TextArea.Text + "\n";

            // No host is set here, so SmtpClient reads it from the application's mail settings.
            // Timeout is 20000 ms, which is 20 seconds.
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
        /// <summary>
        /// On success the page redirects to its own URL, so a browser refresh issues a GET instead
        /// of reposting the form. Any exception from SendMail keeps the page and its typed values
        /// and shows a red error.
        /// </summary>
        protected void Button1_Click1(object sender, EventArgs e)
        {
            try
            {
                SendMail();
                DisplayMessage.Text = "Your Comments after sending the mail";
                DisplayMessage.Visible = true;
                Response.Redirect(System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            catch (Exception)
            {
                DisplayMessage.Text = "The abstract could not be sent. Please try again later.";
                DisplayMessage.ForeColor = System.Drawing.Color.Red;
                DisplayMessage.Visible = true;
            }
        }

        protected void TextArea_TextChanged(object sender, EventArgs e)
        {

        }
    }
}

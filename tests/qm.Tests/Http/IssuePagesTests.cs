/*
 * Exercises the issue pages as an ordinary project member, with one fresh tag per test. Open uses
 * the admin pages to create two users, tag+"a" and tag+"b", and a project holding both, and sets
 * the SMTP server option. It then returns a client signed in as user a and switched to the Issues
 * tab. Helpers read the html with regular expressions (List, Value, Selected, Field) and post
 * forms through SiteClient. Upload and Raw use an HttpClient that shares the client's cookies, so
 * they can send multipart bodies and read binary replies in the same session. The nested Smtp
 * class is a small loopback SMTP listener that records each message's recipient and text for the
 * mail test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace qm.Tests.Http
{
	/// <summary>
	/// From the started site: issues added and edited, the issue actions with their
	/// workflow and mail, links, filters and attachments. Each test makes its own two users and
	/// project through the admin pages and works as the first user.
	/// </summary>
	[Collection("site")]
	public class IssuePagesTests
	{
		/// <summary>
		/// The fixture shared by the "site" collection.
		/// </summary>
		private readonly SiteFixture site;
		/// <summary>
		/// "t" plus 6 hex digits of a GUID; xUnit builds a new instance for each test, so every
		/// test gets its own users and project names.
		/// </summary>
		private readonly string tag = "t" + Guid.NewGuid().ToString("N").Substring(0, 6);

		public IssuePagesTests(SiteFixture site)
		{
			this.site = site;
		}

		[Fact]
		public void IssuesAreAddedAndEditedButNotWithoutAName()
		{
			using (SiteClient c = Open(""))
			{
				// Submitting the add form with a description but no name shows Empty_Field filled
				// in with "Name".
				WebPage p = c.Post(c.PostBack(c.Get("Client.aspx"), "Addactionsadd"), "btnSubmit", "txtDesc", "no name");
				Assert.True(p.Shows(string.Format(Strings.Get("Empty_Field"), "Name")), p.ToString());
				// AddIssue takes the type, severity and priority as option values.
				Assert.True(AddIssue(c, "Crash", "1", "1", "1").Shows(Strings.Get("Add_Issue_Success")));
				Assert.True(AddIssue(c, "Wish", "2", "4", "3").Shows(Strings.Get("Add_Issue_Success")));

				// Object type 3 is the one used for issues throughout this class; "E" opens the
				// edit form of the row named "Wish".
				p = Click(c, c.Get("Client.aspx"), "E", 3, "Wish");
				// The edit form brings back the severity 4 chosen when the issue was added.
				Assert.Equal("4", Selected(p, "cmbSeverity"));
				p = c.Post(p, "btnSubmit", "txtName", "Wish list", "cmbSeverity", "3");
				Assert.True(p.Shows(Strings.Get("Edit_Issue_Success")), p.ToString());
				p = Click(c, c.Get("Client.aspx"), "E", 3, "Wish list");
				// After the edit, the type is still 2, the severity has become 3, and the priority
				// is still 3.
				Assert.Equal("2|3|3", Selected(p, "cmbType") + "|" + Selected(p, "cmbSeverity") + "|" + Selected(p, "cmbPriority"));
				Assert.True(c.Get("Client.aspx").IdOf("Crash") > 0);
			}
		}

		[Fact]
		public void WorkflowWritesHistoryAndMailsTheAssignee()
		{
			using (Smtp mail = new Smtp())
			using (SiteClient c = Open("127.0.0.1"))
			{
				AddIssue(c, "Crash", "1", "1", "1");
				Click(c, c.Get("Client.aspx"), "S", 3, "Crash");
				// Fix is offered only for an assigned issue.
				Assert.True(c.PostBack(c.Get("Client.aspx"), "Fixactionsissuefix").Shows(Strings.Get("Issue_Invalid_Status") + " Assigned"));

				WebPage assign = c.PostBack(c.Get("Client.aspx"), "Assignactionsissueassign");
				// Assigns the issue to user b, looked up by the option's text, with the note
				// "look".
				Assert.True(c.Post(assign, "btnSubmit", "cmbOne", Value(assign, tag + "b"), "txtNotes", "look").Shows(Strings.Get("Assign_Issue_Success")));
				// Resolution 1 is "Fixed", as the next test's comment states; txtTwo carries the
				// time spent.
				Assert.True(Act(c, "Fixactionsissuefix", "cmbOne", "1", "txtTwo", "2h").Shows(Strings.Get("Fix_Issue_Success")));
				Assert.True(Act(c, "Verifyactionsissueverifyfix", "cmbOne", "1").Shows(Strings.Get("Verify_Issue_Success")));
				Assert.True(Act(c, "Closeactionsissueclose", "cmbOne", "1").Shows(Strings.Get("Close_Issue_Success")));
				Assert.True(Act(c, "Reopenactionsissuereopen").Shows(Strings.Get("Reopen_Issue_Success")));
				Assert.True(Act(c, "Commentactionsissueaddcomment", "txtNotes", "seen again").Shows(Strings.Get("Add_Comment_Success")));

				// Assign mails the assignee; the fix hands the issue back to its reporter and mails him.
				string a = "a@" + tag + ".test", b = "b@" + tag + ".test";
				// Locks the same object that Serve locks while adding, so the two lists are read
				// consistently.
				lock (mail.To)
				{
					// Six messages in order: the assignment to b, then five to a for the fix,
					// verify, close, reopen and comment.
					Assert.Equal(new[] {b, a, a, a, a, a}, mail.To.ToArray());
					// Texts[1] is the fix's mail, which names a as the new assignee.
					Assert.Contains("Assigned To: " + tag + "a<", mail.Texts[1]);
					Assert.Contains("Subject: [Issue ", mail.Texts[0]);
					Assert.Contains("Action: Bug Assignment", mail.Texts[0]);
				}
				WebPage view = Click(c, c.Get("Client.aspx"), "S", 3, "Crash");
				// After the reopen the issue is Reopened and assigned to a, the reporter.
				Assert.Equal("Reopened|" + tag + "a", Field(view, "Status") + "|" + Field(view, "Assigned To"));
				// The history shows the assignment to b with its note, the verify pass and the
				// comment.
				Assert.True(view.Html.Contains("to " + tag + "b<br>look") && view.Shows("-- Pass") && view.Shows("seen again"), view.ToString());
			}
		}

		[Fact]
		public void WithoutAMailServerAFixAsDuplicateClosesTheIssue()
		{
			// An empty SMTP server, so no mail is sent.
			using (SiteClient c = Open(""))
			{
				AddIssue(c, "Hang", "3", "2", "2");
				Click(c, c.Get("Client.aspx"), "S", 3, "Hang");
				WebPage assign = c.PostBack(c.Get("Client.aspx"), "Assignactionsissueassign");
				c.Post(assign, "btnSubmit", "cmbOne", Value(assign, tag + "b"));
				// Every resolution but "Fixed" (1) closes the issue and keeps its assignee.
				Assert.True(Act(c, "Fixactionsissuefix", "cmbOne", "2").Shows(Strings.Get("Fix_Issue_Success")));
				WebPage view = Click(c, c.Get("Client.aspx"), "S", 3, "Hang");
				// The issue is closed and still assigned to b.
				Assert.Equal("Closed|" + tag + "b", Field(view, "Status") + "|" + Field(view, "Assigned To"));
				// A closed issue can still be reopened.
				Assert.True(Act(c, "Reopenactionsissuereopen").Shows(Strings.Get("Reopen_Issue_Success")));
			}
		}

		[Fact]
		public void LinksAreMadeAndUndone()
		{
			using (SiteClient c = Open(""))
			{
				// A requirement and a test are created first, to be the targets of the links.
				WebPage p = c.PostBack(c.PostBack(c.Get("Client.aspx"), "Requirementsviewrequirements"), "Addactionsadd");
				c.Post(p, "btnSubmit", "txtRequirementName", "Starts");
				p = c.PostBack(c.PostBack(c.Get("Client.aspx"), "Testsviewtests"), "Addactionsadd");
				c.Post(p, "btnSubmit", "txtName", "Start test");
				// Returns to the Issues tab so AddIssue adds an issue rather than a test.
				c.PostBack(c.Get("Client.aspx"), "Issuesviewissues");
				AddIssue(c, "Crash", "1", "1", "1");
				Click(c, c.Get("Client.aspx"), "S", 3, "Crash");

				p = c.PostBack(c.Get("Client.aspx"), "Linkactionslink");
				// Links the issue to the requirement chosen in lstItems.
				Assert.True(c.Post(p, "btnLink", "lstItems", Value(p, "Starts")).Shows(Strings.Get("Operation_Success")));
				// Posting back cmbLink with "Tests" switches the lists to tests before the second
				// link is made.
				p = c.PostBack(c.PostBack(c.Get("Client.aspx"), "Linkactionslink"), "cmbLink", "cmbLink", "Tests");
				Assert.True(c.Post(p, "btnLink", "lstItems", Value(p, "Start test")).Shows(Strings.Get("Operation_Success")));
				p = c.PostBack(c.Get("Client.aspx"), "Linkactionslink");
				// The linked requirement appears among the associations.
				Assert.Contains(">Starts<", List(p, "lstAssociations"));
				// Unlinks the requirement.
				Assert.True(c.Post(p, "btnUnlink", "lstAssociations", Value(p, "Starts")).Shows(Strings.Get("Operation_Success")));

				p = c.PostBack(c.Get("Client.aspx"), "Linkactionslink");
				// After the unlink the requirement is back among the items that can be linked.
				Assert.Contains(">Starts<", List(p, "lstItems"));
				p = c.PostBack(p, "cmbLink", "cmbLink", "Tests");
				// The test link made earlier is still in place.
				Assert.Contains(">Start test<", List(p, "lstAssociations"));
			}
		}

		[Fact]
		public void SavedFilterOnStatusAndPriorityListsOnlyTheMatchingIssues()
		{
			using (SiteClient c = Open(""))
			{
				// Crash is New and High; Hang has priority 3; Slow is High but is assigned next,
				// so it is no longer New.
				AddIssue(c, "Crash", "1", "1", "1");
				AddIssue(c, "Hang", "1", "1", "3");
				AddIssue(c, "Slow", "1", "1", "1");
				Click(c, c.Get("Client.aspx"), "S", 3, "Slow");
				WebPage p = c.PostBack(c.Get("Client.aspx"), "Assignactionsissueassign");
				c.Post(p, "btnSubmit", "cmbOne", Value(p, tag + "b"));

				// New (2) and High (1), saved under a name; the Filters tab lists it, selecting applies it.
				p = c.Post(c.PostBack(c.Get("Client.aspx"), "Filtersviewfilters"), "btnSubmit",
					"lstStatus", "2", "lstPriority", "1", "txtFilterName", tag);
				Assert.Equal("Client.aspx", p.Name);
				// The saved filter's row has type 41; selecting it applies the filter to the issue
				// list.
				p = Click(c, p, "S", 41, tag);
				Assert.True(p.IdOf("Crash") > 0, p.ToString());
				// Holds when IdOf gives -1 for both Hang and Slow, since -1 + -1 + 1 = -1.
				Assert.Equal(-1, p.IdOf("Hang") + p.IdOf("Slow") + 1);
				// Opened from another tab, the filter page starts on that tab's items.
				p = c.PostBack(c.PostBack(c.Get("Client.aspx"), "Requirementsviewrequirements"), "Filtersviewfilters");
				// Opened from the Requirements tab, the filter page starts with object 1 selected
				// and shows the requirement lists, not the issue ones.
				Assert.Equal("1", Selected(p, "cmbObject"));
				Assert.True(p.Has("lstRequirementType") && !p.Has("lstSeverity"), p.ToString());
				// From the Filters tab it starts on Issues with their lists; an assignee hidden by the
				// switch to Requirements adds nothing, and without a name the Requirements tab opens.
				p = c.PostBack(c.Get("Client.aspx"), "Filtersviewfilters");
				Assert.True(p.Has("lstSeverity"), p.ToString());
				// Chooses user b as assignee, switches cmbObject to requirements and submits
				// without a name; the result is the empty Requirements list.
				p = c.Post(c.PostBack(p, "cmbObject", "lstAssignedTo", Value(p, tag + "b"), "cmbObject", "1"), "btnSubmit");
				Assert.True(p.Shows(string.Format(Strings.Get("No_Items_Found"), "Requirement")), p.ToString());
			}
		}

		[Fact]
		public void AttachmentsAreUploadedRemovedAndDownloaded()
		{
			// The first content holds 0, 255, CR LF and 128; the second holds UTF-8 é and a NUL
			// byte. Together they check that the bytes come back unchanged.
			byte[] first = {0, 1, 2, 255, 13, 10, 128}, second = Encoding.UTF8.GetBytes("log line\r\n\u00e9\0end");
			using (SiteClient c = Open(""))
			{
				AddIssue(c, "Crash", "1", "1", "1");
				Click(c, c.Get("Client.aspx"), "S", 3, "Crash");
				WebPage p = c.PostBack(c.Get("Client.aspx"), "Attachactionsattachments");
				// Uploads dump.bin and then run.log, each post starting from the page the previous
				// one returned.
				p = Upload(c, Upload(c, p, "dump.bin", first), "run.log", second);
				Assert.Contains(">dump.bin<", List(p, "lstAttachments"));
				// A second upload named run.log is refused with Attachment_Name_Exists.
				Assert.True(Upload(c, p, "run.log", first).Shows(Strings.Get("Attachment_Name_Exists")));
				// Removes dump.bin by its option value in lstAttachments.
				p = c.Post(p, "btnRemove", "lstAttachments", Value(p, "dump.bin"));
				Assert.True(p.Shows(Strings.Get("Remove_Attachment_Success")), p.ToString());
				// A second run.log of the issue, stored under another path, is listed beside the first.
				dormetro.db.DataCmd cmd = site.OpenDb();
				Attachment copy = new Attachment(3, c.Get("Client.aspx").IdOf("Crash"), "run.log", "Archive", second);
				copy.SetDataCmd(cmd);
				Assert.True(copy.Add() > 0);
				cmd.Close();
				// The attachments list then shows run.log twice.
				Assert.Equal(2, Regex.Matches(List(c.PostBack(c.Get("Client.aspx"), "Attachactionsattachments"), "lstAttachments"), ">run\\.log<").Count);

				// The Attachments table of the workspace: selecting the row downloads the file.
				p = c.Get("Client.aspx");
				// The removed file is gone from the workspace's attachments table too.
				Assert.DoesNotContain("dump.bin", p.Html);
				// Captures the name of the select input in the row whose next cell is run.log.
				Match row = Regex.Match(p.Html, "name=\"([^\"]*\\.S\\.\\d+)\"[^<]*<input[^<]*</td><td>run\\.log</td>");
				List<KeyValuePair<string, string>> values = HtmlForm.Parse(p).Values;
				// An image button click is sent as its name with ".x" and ".y" coordinates, as a
				// browser does.
				values.Add(new KeyValuePair<string, string>(row.Groups[1].Value + ".x", "1"));
				values.Add(new KeyValuePair<string, string>(row.Groups[1].Value + ".y", "1"));
				// Posts the whole form and compares the reply's bytes with the file's content
				// exactly; the first run.log was uploaded with this content.
				Assert.Equal(second, Raw(c, p.Url, new FormUrlEncodedContent(values)));
			}
		}

		/// <summary>
		/// The admin adds users "tag"a and "tag"b (mail a@tag.test, b@tag.test), a project of both
		/// and sets the Options' SMTP server; user a then opens the project on the Issues tab.
		/// </summary>
		private SiteClient Open(string smtpServer)
		{
			// The admin client lives only for the setup; the signed-in user a's client is returned
			// to the caller, who disposes it.
			using (SiteClient admin = site.Client())
			{
				WebPage p = SignInTests.SignIn(admin, SignInTests.AdminName, SignInTests.AdminPassword, "Admin");
				p = admin.PostBack(p, "Usersviewusers");
				foreach (string u in new[] {"a", "b"})
				{
					admin.Post(admin.PostBack(p, "Addactionsadd"), "btnSubmit",
						"txtName", tag + u, "txtPassword", "pw", "txtEmail", u + "@" + tag + ".test");
				}
				p = admin.PostBack(admin.PostBack(p, "Projectsviewprojects"), "Addactionsadd");
				// Creates the project named after the tag, with both users selected in lstUsers.
				admin.Post(p, "btnSubmit", "txtName", tag, "lstUsers", Value(p, tag + "a"), "lstUsers", Value(p, tag + "b"));
				p = admin.PostBack(admin.Get("Admin.aspx"), "Optionstoolsoptions");
				// Saves the SMTP server given by the caller (empty for none) and a from address.
				admin.Post(p, "btnSubmit", "txtSmtpServer", smtpServer, "txtFromAddress", "qm@" + tag + ".test");
			}
			SiteClient c = site.Client();
			WebPage open = SignInTests.SignIn(c, tag + "a", "pw", "Client");
			// Follows the link whose text is the tag, the project just made.
			c.Get(Regex.Match(open.Html, "href=\"(Client\\.aspx\\?id=\\d+)\"[^>]*>" + tag + "<").Groups[1].Value);
			// Every test then starts on the Issues tab.
			c.PostBack(c.Get("Client.aspx"), "Issuesviewissues");
			return c;
		}

		private static WebPage AddIssue(SiteClient c, string name, string type, string severity, string priority)
		{
			return c.Post(c.PostBack(c.Get("Client.aspx"), "Addactionsadd"), "btnSubmit",
				"txtName", name, "cmbType", type, "cmbSeverity", severity, "cmbPriority", priority);
		}

		/// <summary>An issue action from the toolbar, submitted on its dialog.</summary>
		private static WebPage Act(SiteClient c, string toolbarTarget, params string[] fields)
		{
			// Posts back the toolbar target to open the action's dialog, then submits it with the
			// given name and value pairs.
			return c.Post(c.PostBack(c.Get("Client.aspx"), toolbarTarget), "btnSubmit", fields);
		}

		private static string List(WebPage p, string name)
		{
			// Matches the first select whose name ends in name, up to its closing tag; Singleline
			// lets ".*?" cross lines and the lazy match stops at the first </select>.
			return Regex.Match(p.Html, "<select name=\"[^\"]*" + name + "\".*?</select>", RegexOptions.Singleline).Value;
		}

		private static string Value(WebPage p, string text)
		{
			// Returns the value of the option whose visible text is exactly text; Regex.Escape
			// makes the dot in "run.log" literal, and an empty string comes back when no option
			// matches.
			return Regex.Match(p.Html, "<option[^>]*value=\"([^\"]*)\">" + Regex.Escape(text) + "</option>").Groups[1].Value;
		}

		/// <summary>Clicks a row's image button: S(elect), E(dit) or D(elete) of the row named <paramref name="text"/>.</summary>
		private static WebPage Click(SiteClient c, WebPage p, string action, int type, string text)
		{
			return c.ClickRow(p, action, type, p.IdOf(text));
		}

		/// <summary>A value of the item view's details table (ViewClientItem).</summary>
		private static string Field(WebPage p, string label)
		{
			// Takes the text of the cell that follows the "label:" cell in the details table.
			return Regex.Match(p.Html, ">" + label + ":</td><td[^>]*>([^<]*)<").Groups[1].Value;
		}

		private static string Selected(WebPage p, string name)
		{
			// Relies on the select rendering selected="selected" just before value; the result is
			// empty if none is selected.
			return Regex.Match(List(p, name), "selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;
		}

		private static WebPage Upload(SiteClient c, WebPage p, string name, byte[] bytes)
		{
			// Every field of the parsed form is sent as its own text part, so the server sees the
			// same state that a browser would post.
			HtmlForm form = HtmlForm.Parse(p);
			MultipartFormDataContent body = new MultipartFormDataContent();
			foreach (KeyValuePair<string, string> v in form.Values)
			{
				body.Add(new StringContent(v.Value), v.Key);
			}
			// The btnAdd button's value is what tells the server an upload was requested.
			body.Add(new StringContent(form.Buttons["btnAdd"]), "btnAdd");
			// The file goes in the "myfile" part under the given file name.
			body.Add(new ByteArrayContent(bytes), "myfile", name);
			// The reply is decoded as UTF-8 and wrapped as a page with status OK and no redirects.
			return new WebPage(form.Action, HttpStatusCode.OK, Encoding.UTF8.GetString(Raw(c, form.Action, body)), new List<Uri>());
		}

		private static byte[] Raw(SiteClient c, Uri url, HttpContent body)
		{
			// Shares SiteClient's cookie container, so the post runs in the signed-in session;
			// .Result blocks until the reply has been read.
			using (HttpClient h = new HttpClient(new HttpClientHandler {CookieContainer = c.Cookies}))
			{
				return h.PostAsync(url, body).Result.Content.ReadAsByteArrayAsync().Result;
			}
		}

		/// <summary>
		/// A minimal SMTP server on 127.0.0.1:25, the port System.Web.Mail uses (SMTPSETTING has
		/// no port), recording each message's recipient and text.
		/// </summary>
		private sealed class Smtp : IDisposable
		{
			/// <summary>
			/// To and Texts grow together, one entry each per message, and are guarded by lock(To).
			/// </summary>
			public readonly List<string> To = new List<string>();
			public readonly List<string> Texts = new List<string>();
			/// <summary>
			/// The listener is bound to loopback port 25 only.
			/// </summary>
			private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 25);

			public Smtp()
			{
				// Another test's listener may have left connections of this port in TIME_WAIT.
				listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				listener.Start();
				// A background thread does not keep the test process alive after the tests end.
				new Thread(Serve) {IsBackground = true}.Start();
			}

			public void Dispose()
			{
				// Stopping the listener makes the blocked AcceptTcpClient throw, which ends Serve
				// through its catch.
				listener.Stop();
			}

			private void Serve()
			{
				try
				{
					while (true)
					{
						// Serves one connection at a time, and each connection can carry several
						// messages.
						using (TcpClient client = listener.AcceptTcpClient())
						using (NetworkStream s = client.GetStream())
						{
							StreamReader r = new StreamReader(s, Encoding.UTF8);
							// AutoFlush sends every reply at once, and NewLine gives the CRLF line
							// endings that SMTP expects.
							StreamWriter w = new StreamWriter(s, Encoding.ASCII) {AutoFlush = true, NewLine = "\r\n"};
							w.WriteLine("220 test");
							string line, to = null;
							// Reads commands until QUIT or until the connection is closed.
							while ((line = r.ReadLine()) != null && !line.StartsWith("QUIT"))
							{
								if (line.StartsWith("RCPT TO:"))
								{
									to = line.Substring(8).Trim(' ', '<', '>');
								}
								else if (line == "DATA")
								{
									w.WriteLine("354 go on");
									StringBuilder text = new StringBuilder();
									// Collects the message lines until the lone "." that ends the
									// data.
									while ((line = r.ReadLine()) != null && line != ".")
									{
										text.AppendLine(line);
									}
									lock (To)
									{
										To.Add(to);
										Texts.Add(text.ToString());
									}
								}
								// Every other command gets 250, and so does the end of the data.
								w.WriteLine("250 ok");
							}
							w.WriteLine("221 bye");
						}
					}
				}
				catch (Exception)
				{
					// The listener was stopped.
				}
			}
		}
	}
}

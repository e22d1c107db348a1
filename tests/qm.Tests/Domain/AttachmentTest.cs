using Xunit;

namespace qm.Tests.Domain
{
	/// <summary>Attachments: the uploaded bytes come back unchanged, and removal unlinks them.</summary>
	public class AttachmentTest : DomainDb
	{
		private static readonly byte[] Bytes = {0, 1, 2, 127, 128, 255, 0, 10, 13};

		private int issue;

		public AttachmentTest()
		{
			int project = NewProject("Files");
			issue = NewIssue("Crash", project, 1, Item(new Module()).Get(project)[0].ModuleId).Add(1);
		}

		private int Upload(string name)
		{
			// As AddRemoveAttachment stores an upload for the active issue (type 3).
			return Item(new Attachment(3, issue, name, "Database", Bytes)).Add(null);
		}

		[Fact]
		public void BytesComeBackUnchanged()
		{
			Assert.True(Upload("log.bin") > 0);
			Attachment[] list = Item(new Attachment(3)).Get(issue);
			Assert.Single(list);
			// As OpenAttachment reads one by its id.
			Attachment read = Item(new Attachment(3)).Get((long)list[0].AttachmentId);
			Assert.Equal("log.bin", read.Name);
			Assert.Equal(Bytes, read.File);
		}

		[Fact]
		public void RemoveUnlinksTheAttachment()
		{
			Upload("log.bin");
			Upload("other.bin");
			int id = Item(new Attachment(3)).Get(issue)[0].AttachmentId;
			Assert.True(Item(new Attachment(3)).Delete(id, issue, 3));
			Attachment[] left = Item(new Attachment(3)).Get(issue);
			Assert.Single(left);
			Assert.Equal("other.bin", left[0].Name);
		}
	}
}

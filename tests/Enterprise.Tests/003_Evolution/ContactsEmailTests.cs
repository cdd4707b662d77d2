using System;
using System.Linq;
using Evolution.API;
using Xunit;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// The e-mail store's handling of local images in a message body: each becomes an attachment
	/// named by a content ID, and the tag points at that ID.
	/// </summary>
	public class ContactsEmailTests
	{
		[Fact]
		public void LocalImagesBecomeContentIDsAndWebImagesStay()
		{
			string processed;
			var images = Email.ParseMessageForImages("<body background=\"C:\\mail\\bg.jpg\"><p>Hi</p><img src=\"file://c:\\pics\\logo.png\" alt=\"logo\"><img src=\"http://example.com/a.png\"></body>", out processed);

			Assert.Equal(new[] { "C:\\MAIL\\BG.JPG", "C:\\PICS\\LOGO.PNG" }, images.Values.OrderBy(v => v).ToArray());
			string logo = images.Single(i => i.Value == "C:\\PICS\\LOGO.PNG").Key;
			string background = images.Single(i => i.Value == "C:\\MAIL\\BG.JPG").Key;
			Assert.EndsWith("@" + Environment.MachineName, logo);
			Assert.Equal("<body BACKGROUND=\"cid:" + background + "\"><p>Hi</p><img SRC=\"cid:" + logo + "\" alt=\"logo\"><img src=\"http://example.com/a.png\"></body>", processed);
		}

		[Fact]
		public void AMessageWithoutLocalImagesComesBackUnchanged()
		{
			string processed;
			string message = "<p>No pictures</p><IMG SRC=\"https://example.com/a.png\">";
			Assert.Empty(Email.ParseMessageForImages(message, out processed));
			Assert.Equal(message, processed);
		}
	}
}

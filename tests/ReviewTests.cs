/*
 * Checks ReviewForm's Send button: every click with a required field still empty shows that
 * field's alert, filling Name_tb, Em_tb, Comp_tb and Comm_tb in turn moves on to the next alert,
 * and once all are filled the send fails while the typed review stays in Comm_tb.
 */
using norviRia;
using System.Collections.Generic;
using System.Windows.Forms;
using vsoftware_comman_api;
using Xunit;

/// <summary>
/// No screen opens ReviewForm; the test creates it as a caller would.
/// </summary>
public class ReviewTests
{
    [Fact]
    public void SendNamesEachEmptyFieldInTurnAndKeepsAReviewThatCouldNotBeSent()
    {
        List<string> messages = new List<string>();
        string kept = null;
        // The same step is reused for every click, so messages grows by exactly one entry per
        // click, in field order.
        Ui.Step send = Ui.On<ReviewForm>(r => Ui.Click(r, "Send_btn"));
        Ui.Run(() => new ReviewForm { ProductInfo = new Product { pd_title = "Title" }, LicenseInfo = new Lisense(), SoftwareAs = "Trial" }, 60,
            send, Ui.Message(Constants.InputAlert, messages),
            Fill("Name_tb", "Ann Lee"), send, Ui.Message(Constants.InputEmail, messages),
            Fill("Em_tb", "ann@example.com"), send, Ui.Message(Constants.CompnyName, messages),
            Fill("Comp_tb", "Example Ltd"), send, Ui.Message(Constants.Write_review, messages),
            Fill("Comm_tb", "Works well"), send, Ui.Message(Constants.SendFailed, messages),
            Ui.On<ReviewForm>(r => { kept = Ui.Get<TextBox>(r, "Comm_tb").Text; r.Close(); }));
        Assert.Equal(new[] { Constants.InputAlert, Constants.InputEmail, Constants.CompnyName, Constants.Write_review, Constants.SendFailed }, messages);
        Assert.Equal("Works well", kept);
    }

    private static Ui.Step Fill(string textBox, string text)
    {
        return Ui.On<ReviewForm>(r => Ui.Get<TextBox>(r, textBox).Text = text);
    }
}

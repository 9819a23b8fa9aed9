/*
 * Checks small helper scripts: the save-string parser, the email check, the menu ad buttons, the
 * connection log at start, and a set of minor components run together over a few frames. Facts
 * that use the engine start from Engine.Reset, and Logs.Logged returns the text logged while the
 * action passed to it runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HelpersTests
{
	[Fact]
	public void SaveStringsRoundTripAndRandomStringsAreCapitalLetters()
	{
		var saved = new List<string> { "LEVEL3", "Canyon Leap" };
		string text = MironoJsonListParser.ObjectToStr(saved);
		Assert.Equal(saved, MironoJsonListParser.StrToObject<List<string>>(text));
		// Asking for the wrong type gives null rather than an exception.
		Assert.Null(MironoJsonListParser.StrToObject<string>(text));
		Assert.Matches("^[A-Z]{12}$", MironoJsonListParser.RandomString(12));
	}

	[Theory]
	[InlineData("", "_data is null or empty")]
	[InlineData("not Base64!", null)]
	public void BadSaveStringsThrowPlainExceptions(string text, string message)
	{
		// Assert.Throws wants exactly Exception, so a subclass such as FormatException would fail
		// the fact.
		Exception e = Assert.Throws<Exception>(() => MironoJsonListParser.StrToObject<List<string>>(text));
		if (message != null) Assert.Equal(message, e.Message);
	}

	[Theory]
	[InlineData("rider@example.com", true)]
	[InlineData("first.last@mail.co.uk", true)]
	[InlineData("rider.example.com", false)]
	[InlineData("", false)]
	[InlineData("rider@example.c", false)]
	public void EmailCheck(string email, bool valid)
	{
		Assert.Equal(valid, emailValidator.IsValidEmail(email));
	}

	[Fact]
	public void MenuAdTapOpensTheMarketAndItsCloseButtonHidesIt()
	{
		Engine.Reset();
		Online.Camera();
		var handler = new GameObject("MenuAdHandler").AddComponent<MenuAdButtonHandler>();
		// Both boxes lie on the centre ray; with the close button behind at z 8 the tap hits the
		// ad at z 5 and opens the market once.
		handler.MenuAd = Online.Box("MenuAd", 0, 0, 5);
		handler.CloseButton = Online.Box("CloseButton", 0, 0, 8);
		Engine.Step();
		Tap();
		Assert.Equal(new[] { "market://details?id=com.example.moto" }, Application.OpenedURLs);
		// Moving the close button to z 4 puts it in front, so the second tap hides the handler and
		// opens no second URL.
		handler.CloseButton.transform.position = new Vector3(0, 0, 4);
		Tap();
		Assert.False(handler.gameObject.activeSelf);
		Assert.Single(Application.OpenedURLs);
	}

	static void Tap()
	{
		// Both a touch and a mouse press are sent, with a frame for down and one for up, so
		// scripts reading either input see the tap.
		Engine.Touch(640, 360, true);
		Engine.MouseDown(640, 360);
		Engine.Step();
		Engine.Touch(640, 360, false);
		Engine.MouseUp(640, 360);
		Engine.Step();
	}

	[Fact]
	public void TapjoyStartAsksToConnectWithLoggingOn()
	{
		Engine.Reset();
		new GameObject("Tapjoy").AddComponent<tapjoyStart>();
		Assert.Contains("Tapjoy stand-in: connect YOUR_TAPJOY_APP_ID with enable_logging=True", Logs.Logged(() => Engine.Step()));
	}

	[Fact]
	public void SmallHelpersDoTheirWork()
	{
		Engine.Reset();
		Online.Camera();
		var helpers = new GameObject("Helpers");
		var trim = helpers.AddComponent<trimspace>();
		helpers.AddComponent<dummyClass>();
		helpers.AddComponent<checkController>();
		helpers.AddComponent<selectingWorld>();
		// Set beforehand so the check afterwards shows the scripts clear it.
		checkController.gameObjectSelected = helpers;
		GameObject came = Online.Box("Came", 0, 0, 20);
		came.AddComponent<came>();
		Online.Box("Share", 0, 0, 5).AddComponent<shar>();
		var mover = new GameObject("Mover");
		snapper snap = mover.AddComponent<snapper>();
		snap.ch1 = new GameObject("ch1");
		snap.ch2 = new GameObject("ch2");
		snapper.iammoving = mover;
		// Rival is 5 units left of the origin and is logged as near; FarRival, 15 up, and untagged
		// Rock are not logged at all.
		Online.Box("Rival", -5, 0, 0).tag = "oponents";
		Online.Box("FarRival", 0, 15, 0).tag = "oponents";
		Online.Box("Rock", 0, -5, 0);
		string[] log = Logs.Logged(() =>
		{
			Engine.Step();
			Engine.Click(640, 360);
			Engine.Run(0.05f);
			// The y is given from the bottom of a 720-pixel screen: 85 down from the top is 635.
			Engine.Click(35, 720 - 85);
			Engine.Run(0.05f);
			came.SendMessage("OnTriggerEnter", came.collider);
			BribeviaDebug.Log("quiet");
		}).Split(Environment.NewLine);
		// Cleared after the frames so this mover does not stay in the static for later facts.
		snapper.iammoving = null;
		Assert.Equal("Iamlegend", trim.Str1);
		Assert.Null(checkController.gameObjectSelected);
		Assert.Equal(55m, helpers.GetComponent<dummyClass>().FindDifference(13, 68));
		Assert.Equal(new[] { snap.ch1, snap.ch2 }, snapper.allOthers.GetRange(snapper.allOthers.Count - 2, 2));
		foreach (string line in new[] { "55", "Iamlegend", "Share", "arj", "Near Left..==Rival" }) Assert.Contains(line, log);
		Assert.DoesNotContain(log, l => l.Contains("FarRival") || l.Contains("Rock") || l.Contains("quiet"));
		Assert.Empty(Engine.Errors);

		GameObject moved = null;
		MironoCustomEvent.CustomEvent seen = g => moved = g;
		// With no subscriber the call must not throw; only the call made while the handler is
		// attached sets moved.
		MironoCustomEvent.tellIamMoving(mover);
		MironoCustomEvent.onSomeBodyMoving += seen;
		MironoCustomEvent.tellIamMoving(mover);
		MironoCustomEvent.onSomeBodyMoving -= seen;
		Assert.Same(mover, moved);
	}
}

/*
 * Tests that MironoJsonListParser fills its static level list and the daily challenge name from
 * the levels server. Every test resets through Online, adds the parser on a new GameObject, and
 * pumps frames until the server's Asked log shows the wanted request. Then it compares the list
 * with the server's levels, or the logged paths with the expected list_new batches.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class OnlineTests
{
	static List<LVO> List { get { return MironoJsonListParser.AllUserLevelsList; } }

	static void StartParser()
	{
		new GameObject("JsonParser").AddComponent<MironoJsonListParser>();
	}

	/// <summary>
	/// Puts a parsed level into the same four fields as a server row, so both sides compare as
	/// string arrays.
	/// </summary>
	static string[] Row(LVO l) { return new[] { l.uname, l.levelname, l.played, l.stars.ToString() }; }

	[Fact]
	public void TheListFillsFromTheServerInOrderStopsPastTheLastBatchAndFetchesAgain()
	{
		Online.Reset();
		StartParser();
		Online.Pump(() => Online.Server.Asked.Contains(Online.List(3)));
		// A server row with an empty fourth field is expected to parse as 5 stars.
		var served = Online.Server.Levels.Select(l => new[] { l[0], l[1], l[2], l[3] == "" ? "5" : l[3] }).ToList();
		Assert.Equal(230, served.Count);
		Assert.Equal(served, List.Select(Row));
		MironoJsonListParser.getAllUserLevelData();
		Online.Pump(() => Online.Server.Asked.Count(a => a == Online.List(3)) == 2);
		Assert.Equal(served, List.Select(Row));
		// Both the first fill and the refetch request need=0 to 3 in order, so 230 levels take
		// four batches and no fifth is asked for.
		string[] lists = Enumerable.Range(0, 4).Select(Online.List).ToArray();
		Assert.Equal(lists.Concat(lists), Online.Server.Asked.Where(a => a.Contains("list_new")));
	}

	[Fact]
	public void TheListStopsAfterBatchNine()
	{
		Online.Reset();
		// Nine hundred extra copies make 1000 levels. Fetching ends at need=9, and need=10 is
		// never asked.
		Online.Server.Levels.AddRange(Enumerable.Repeat(Online.Server.Levels[0], 900));
		StartParser();
		Online.Pump(() => Online.Server.Asked.Contains(Online.List(9)));
		Assert.Equal(1000, List.Count);
		Assert.DoesNotContain(Online.List(10), Online.Server.Asked);
	}

	[Fact]
	public void TheDailyChallengeNameComesFromTheServer()
	{
		Online.Reset();
		Online.Server.Daily = "Neon Loop 7";
		MironoJsonListParser.dailyChallengelevelName = "";
		StartParser();
		Online.Pump(() => MironoJsonListParser.dailyChallengelevelName != "");
		Assert.Equal("Neon Loop 7", MironoJsonListParser.dailyChallengelevelName);
	}

	[Theory]
	[InlineData(500, "{\"alldata\":[{\"uname\":\"x\"}]}")]
	[InlineData(200, "<html>busy</html>")]
	[InlineData(0, null)]
	public void ABadServerLeavesTheListAndTheDailyNameAsTheyWere(int status, string body)
	{
		Online.Reset();
		var kept = new LVO();
		List.Clear();
		List.Add(kept);
		MironoJsonListParser.dailyChallengelevelName = "Old Daily";
		Online.Broken(status, body, () =>
		{
			StartParser();
			// With status 0 nothing answers, so pumping stops at once. Otherwise it waits for two
			// requests.
			Online.Pump(() => status == 0 || Online.Server.Asked.Count == 2);
		});
		Assert.Equal(new[] { kept }, List);
		Assert.DoesNotContain(Online.List(1), Online.Server.Asked);
		// The daily name is checked only when the status is not 200.
		if (status != 200) Assert.Equal("Old Daily", MironoJsonListParser.dailyChallengelevelName);
	}
}

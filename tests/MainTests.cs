/*
 * Covers the main menu. Play loads Station with a single Music object, even on a second visit.
 * Like always prints a url, while Rate prints one only on Android or iPhone. A pressed button
 * shrinks to half and returns to full size. NodeSearch lists sort in the same order through
 * SortOnFvalue and through their own CompareTo.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MainTests : Session
{
	[Fact]
	public void PlayLoadsStationKeepingOneMusic()
	{
		string said = Type("load Main", "click btnPlay", "wait 0.1");
		Assert.Contains("scene Station", said);
		Assert.Equal(1, Tagged("Music"));

		// The second visit must not add a second Music object.
		Type("load Main", "click btnPlay", "wait 0.1");
		Assert.Equal("Station", Application.loadedLevelName);
		Assert.Equal(1, Tagged("Music"));
	}

	[Fact]
	public void LikeOpensItsPageAnywhereAndRateOnlyOnAStore()
	{
		Type("load Main");
		Assert.Contains("url https://www.facebook.com/examplestudio", Type("click btnLike"));
		// On the default platform Rate prints nothing containing "url".
		Assert.DoesNotContain("url", Type("click btnRate"));
		Assert.Contains("url https://play.google.com/store/", Type("platform Android", "click btnRate"));
		Assert.Contains("url https://itunes.apple.com/", Type("platform IPhonePlayer", "click btnRate"));
	}

	[Fact]
	public void PressEffectHalvesTheButtonThenRestoresIt()
	{
		Type("load Main", "click btnLike");
		Assert.Equal(0.5f, Get("btnLike").transform.localScale.x, 3);
		Type("wait 0.2");
		Assert.Equal(1f, Get("btnLike").transform.localScale.x, 3);
	}

	[Fact]
	public void NodeSearchSortsByFWithEitherComparer()
	{
		// The second constructor argument decides the order: 3, 5, 7 gives IDs 2, 3, 1.
		var byComparer = new List<NodeSearch> { new NodeSearch(1, 7), new NodeSearch(2, 3), new NodeSearch(3, 5) };
		// The list is copied before either sort, so both comparers start from the same unsorted
		// order.
		var byCompareTo = new List<NodeSearch>(byComparer);
		byComparer.Sort(new SortOnFvalue());
		byCompareTo.Sort();
		Assert.Equal(new[] { 2, 3, 1 }, byComparer.ConvertAll(n => n.ID));
		Assert.Equal(new[] { 2, 3, 1 }, byCompareTo.ConvertAll(n => n.ID));
	}
}

/*
 * Drives Wars_TechTree only through stub frames and its public fields, then reads the results back
 * through the arrays that Example keeps. A click is three frames, and AssertShown requires exactly
 * one nation's panel, lit button and icons to be on.
 */
using System;
using UnityEngine;
using Xunit;

// One class: the stand-in's objects are static state. Each test builds its scene through the example.
public class TechTreeTests {

	static void Frame (float x, float y, bool held) {
		Engine.PlayFrame(new Vector3(x, y, 0), held, 0.02f);
	}

	/// <summary>
	/// The unheld first frame clears the held flag, so the second is a press edge (Input.down) and
	/// the third a release edge (Input.up).
	/// </summary>
	static void Click (float x, float y) {
		Frame(x, y, false);
		Frame(x, y, true);
		Frame(x, y, false);
	}

	static void AssertShown (Wars_TechTree tree, int page) {
		Assert.Equal(page, tree.page);
		for (int i = 0; i < 6; i++) {
			Assert.Equal(i == page, Example.panels[i].gameObject.activeSelf);
			Assert.Equal(i == page ? 0.5f : 0.196078431f, Example.selects[i].color.r);
			Assert.All(Example.icons[i], slot => Assert.Equal(i == page, slot.icon.gameObject.activeSelf));
		}
	}

	[Fact]
	public void WakeShowsElementsAndBlackScreen () {
		Wars_TechTree tree = Example.BuildScene();
		Assert.All(tree.elements, element => Assert.True(element.texture.gameObject.activeSelf));
		Assert.True(tree.blackScreen.gameObject.activeSelf);
		Assert.False(tree.mainPanel.activeSelf);
	}

	[Fact]
	public void OpenShowsOneNationAndUnloadsThePrevious () {
		Wars_TechTree tree = Example.BuildScene();
		tree.LoadTechTree(1);
		Assert.True(tree.mainPanel.activeSelf);
		Assert.Equal(1.5f, tree.blackScreen.transform.position.z);
		AssertShown(tree, 1);

		tree.snPanel.localPosition = new Vector3(-1, 0, 0);
		tree.LoadTechTree(4);
		AssertShown(tree, 4);
		// The newly opened nation's scroll is expected to be back at 0 even though it was moved
		// before.
		Assert.Equal(0, tree.snPanel.localPosition.x);
	}

	[Fact]
	public void ClickOnSelectButtonSwitchesNation () {
		Wars_TechTree tree = Example.BuildScene();
		tree.LoadTechTree(0);
		Click(250, 525);
		AssertShown(tree, 2);

		tree.ukPanel.localPosition = new Vector3(-1, 0, 0);			// the shown nation keeps its scroll
		Click(250, 525);
		AssertShown(tree, 2);
		// Clicking the button of the nation already shown must leave its x alone.
		Assert.Equal(-1, tree.ukPanel.localPosition.x);
	}

	[Fact]
	public void PressAndReleaseOverDifferentPlacesSwitchNothing () {
		Wars_TechTree tree = Example.BuildScene();
		tree.LoadTechTree(0);
		// The first pair presses over ijn and releases over km; the second presses over ijn and
		// releases off every element.
		Frame(150, 525, true);
		Frame(350, 525, false);
		Frame(150, 525, true);
		Frame(150, 100, false);
		AssertShown(tree, 0);
	}

	[Fact]
	public void DragMovesShownPanelWithinItsRange () {
		Wars_TechTree tree = Example.BuildScene();
		tree.LoadTechTree(2);
		Frame(400, 200, false);
		Frame(400, 200, true);
		// A 100-pixel move left while held is expected to give -0.2, that is 0.002 per pixel.
		Frame(300, 200, true);
		Assert.Equal(-0.2f, tree.ukPanel.localPosition.x, 4);
		Frame(500, 200, false);											// not held: no move
		Assert.Equal(-0.2f, tree.ukPanel.localPosition.x, 4);

		// These large moves overshoot both ends: 1900 pixels left would be -3.8 at that rate, so x
		// is expected to stop at -3, then at 0 going back right.
		Frame(2000, 200, true);
		Frame(100, 200, true);
		Assert.Equal(-3, tree.ukPanel.localPosition.x);					// rightMax[2]
		Frame(2000, 200, true);
		Assert.Equal(0, tree.ukPanel.localPosition.x);
	}

	[Fact]
	public void CloseHidesTreeAndLaterFramesDoNothing () {
		Wars_TechTree tree = Example.BuildScene();
		tree.LoadTechTree(3);
		// The point (650, 525) hits the close element, button 10.
		Click(650, 525);
		Assert.False(tree.mainPanel.activeSelf);
		Assert.False(tree.gameObject.activeSelf);
		Assert.All(Example.icons, slots => Assert.All(slots, slot => Assert.False(slot.icon.gameObject.activeSelf)));

		// Once the tree object is inactive, PlayFrame no longer calls its Update, so this click on
		// ijn changes neither the page nor the icons.
		Click(150, 525);
		Assert.Equal(3, tree.page);
		Assert.False(Example.icons[1][0].icon.gameObject.activeSelf);
	}
}

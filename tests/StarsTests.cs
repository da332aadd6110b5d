/*
 * Tests the star rule of WheelJointCarMovement.durum_kaydet on a bare "CarBody" object, with no
 * scene. Level 2 has a saved time of 20, and each call passes a different finish time. The test
 * then checks num and line index 1 of kayit.txt.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StarsTests
{
	[Fact]
	public void FinishTimeGivesStarsAndKayitIsRewrittenOnlyWhenTheyRise()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		string kayit = Application.persistentDataPath + "/kayit.txt";
		WheelJointCarMovement car = new GameObject("CarBody").AddComponent<WheelJointCarMovement>();
		car.bolumler = new int[50];
		car.bolumno = 2;
		car.kayitlizaman = 20;

		car.gecenzaman = 30;
		car.durum_kaydet();
		Assert.Equal(1, car.num);
		Assert.Equal("1", File.ReadAllLines(kayit)[1]);

		car.gecenzaman = 24;
		car.durum_kaydet();
		Assert.Equal(2, car.num);
		Assert.Equal("2", File.ReadAllLines(kayit)[1]);

		File.Delete(kayit);
		car.gecenzaman = 30;
		// Stars still in bolumler hold 2 for this level, so 1 star is no rise and the deleted file
		// is not written again.
		car.durum_kaydet();
		Assert.Equal(1, car.num);
		Assert.False(File.Exists(kayit));

		car.gecenzaman = 20.9f;
		car.durum_kaydet();
		// 20.9 against the saved 20 gives 3 stars, which is a rise, so all 48 lines are written
		// again.
		Assert.Equal(3, car.num);
		string[] lines = File.ReadAllLines(kayit);
		Assert.Equal(48, lines.Length);
		Assert.Equal("3", lines[1]);
		Assert.Equal("0", lines[0]);
	}
}

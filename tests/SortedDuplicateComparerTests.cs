/*
 * Checks that SortedDuplicateComparer lets a SortedList hold equal keys, which the list otherwise
 * rejects. It must also sort keys whose char comparison gives values such as 2 rather than 1.
 */
using System.Collections.Generic;
using Xunit;

public class SortedDuplicateComparerTests
{
	[Fact]
	public void KeepsEqualKeysAndSortsKeysWhoseCompareToIsAnyPositiveNumber()
	{
		SortedList<char, string> list = new SortedList<char, string>(new SortedDuplicateComparer<char>());
		list.Add('c', "c");
		list.Add('a', "first a");
		list.Add('b', "b");
		list.Add('a', "second a");
		Assert.Equal("aabc", new string(new List<char>(list.Keys).ToArray()));
	}
}

/*
 * Tests that AutoStack pops in reverse push order, drops its oldest items when over its limit, and
 * starts empty after Clear.
 */
using Xunit;

namespace Editor
{

	public class AutoStackTests
	{
		[Fact]
		public void LastInFirstOut()
		{
			AutoStack<string> stack = new AutoStack<string>();
			stack.Push("a");
			stack.Push("b");
			stack.Push("c");
			Assert.Equal("c", stack.Peek());
			Assert.Equal("c", stack.Pop());
			Assert.Equal("b", stack.Pop());
			// After two pops only "a" is left, so "d" goes above it and the count is 2.
			stack.Push("d");
			Assert.Equal(2, stack.Count);
			Assert.Equal("d", stack.Pop());
			Assert.Equal("a", stack.Pop());
			Assert.Equal(0, stack.Count);
		}

		[Fact]
		public void LimitDropsOldest()
		{
			AutoStack<int> bounded = new AutoStack<int>(2);
			bounded.Push(1);
			bounded.Push(2);
			// Over the limit of 2, pushing 3 drops 1, the oldest.
			bounded.Push(3);
			Assert.Equal(2, bounded.Count);
			Assert.Equal(3, bounded.Pop());
			Assert.Equal(2, bounded.Pop());
			Assert.Equal(0, bounded.Count);

			// A negative limit keeps nothing, so the count stays 0 after a push.
			AutoStack<int> negative = new AutoStack<int>(-1);
			negative.Push(1);
			Assert.Equal(0, negative.Count);

			AutoStack<int> unbounded = new AutoStack<int>();
			for (int i = 0; i < 1000; i++)
				unbounded.Push(i);
			Assert.Equal(1000, unbounded.Count);
		}

		[Fact]
		public void PushAfterClearStartsEmpty()
		{
			AutoStack<string> stack = new AutoStack<string>(5);
			stack.Push("a");
			stack.Push("b");
			stack.Clear();
			Assert.Equal(0, stack.Count);
			// Peek on an empty stack throws; any exception type passes.
			Assert.ThrowsAny<System.Exception>(() => stack.Peek());
			stack.Push("c");
			Assert.Equal(1, stack.Count);
			Assert.Equal("c", stack.Pop());
			Assert.Equal(0, stack.Count);
		}
	}
}

using Antlr4.Runtime.Misc;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using IParseTreeListener = Antlr4.Runtime.Tree.IParseTreeListener;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

namespace ZalmeFen.Procedure {
/// <summary>
/// This interface defines a complete listener for a parse tree produced by
/// <see cref="StateMachineScriptParser"/>.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.6")]
[System.CLSCompliant(false)]
public interface IStateMachineScriptListener : IParseTreeListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defState"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDefState([NotNull] StateMachineScriptParser.DefStateContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defState"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDefState([NotNull] StateMachineScriptParser.DefStateContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defState2"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDefState2([NotNull] StateMachineScriptParser.DefState2Context context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defState2"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDefState2([NotNull] StateMachineScriptParser.DefState2Context context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defBranch"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDefBranch([NotNull] StateMachineScriptParser.DefBranchContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defBranch"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDefBranch([NotNull] StateMachineScriptParser.DefBranchContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defBranch2"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDefBranch2([NotNull] StateMachineScriptParser.DefBranch2Context context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defBranch2"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDefBranch2([NotNull] StateMachineScriptParser.DefBranch2Context context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defEvent"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDefEvent([NotNull] StateMachineScriptParser.DefEventContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defEvent"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDefEvent([NotNull] StateMachineScriptParser.DefEventContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defTransition"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDefTransition([NotNull] StateMachineScriptParser.DefTransitionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defTransition"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDefTransition([NotNull] StateMachineScriptParser.DefTransitionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.machine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterMachine([NotNull] StateMachineScriptParser.MachineContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.machine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitMachine([NotNull] StateMachineScriptParser.MachineContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.@namespace"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNamespace([NotNull] StateMachineScriptParser.NamespaceContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.@namespace"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNamespace([NotNull] StateMachineScriptParser.NamespaceContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.expression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterExpression([NotNull] StateMachineScriptParser.ExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.expression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitExpression([NotNull] StateMachineScriptParser.ExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.state_statement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterState_statement([NotNull] StateMachineScriptParser.State_statementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.state_statement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitState_statement([NotNull] StateMachineScriptParser.State_statementContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.state_branch"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterState_branch([NotNull] StateMachineScriptParser.State_branchContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.state_branch"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitState_branch([NotNull] StateMachineScriptParser.State_branchContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.event_statement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterEvent_statement([NotNull] StateMachineScriptParser.Event_statementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.event_statement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitEvent_statement([NotNull] StateMachineScriptParser.Event_statementContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.transition"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTransition([NotNull] StateMachineScriptParser.TransitionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.transition"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTransition([NotNull] StateMachineScriptParser.TransitionContext context);
}
} // namespace ZalmeFen.Procedure

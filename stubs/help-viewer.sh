#!/usr/bin/env bash
# Stand-in for a help viewer, which this machine lacks. Mono's Help.ShowHelp runs
# $MONO_HELP_VIEWER with the page; this hands the page to the desktop's opener where there is
# one, and writes the page's name to $HELP_VIEWER_LOG where that is set.
[ -z "$HELP_VIEWER_LOG" ] || echo "$1" >> "$HELP_VIEWER_LOG"
echo "help: $1" >&2
if command -v xdg-open >/dev/null; then exec xdg-open "$1"; fi

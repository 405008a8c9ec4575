@echo off
rem Vorlage: TORVETO schreibt die Verbindung zur Freigabe beim Einrichten auf die Freigabe.

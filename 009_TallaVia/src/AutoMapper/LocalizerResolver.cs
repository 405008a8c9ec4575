/*
 * Fills the Event text of a history display row by passing the entry's raw Event through
 * History.ApplyLocalization. The History service is given at construction and must not be null.
 */
using System;
using AutoMapper;
using TallaVia.Models;
using TallaVia.Services;
using TallaVia.ViewModels;

namespace TallaVia.AutoMapper
{
    public class LocalizerResolver : IValueResolver<HistoryEntry, HistoryEntryToDisplay, string>
    {
        private readonly History _history;

        public LocalizerResolver(History history)
        {
            _history = history ?? throw new ArgumentNullException(nameof(history));
        }

        public string Resolve(HistoryEntry source, HistoryEntryToDisplay destination, string destMember, ResolutionContext context)
        {
            return _history.ApplyLocalization(source.Event);
        }
    }
}

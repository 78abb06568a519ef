namespace App.Support
{
  internal sealed class Accumulator
  {
    internal static Accumulator Instance;

  }
  internal sealed partial class Buffer2
  {
    internal static Buffer2 Instance;

  }
  internal sealed partial class Cursor
  {
    internal static Cursor Instance;

  }
  internal sealed partial class Dispatcher
  {
    internal static Dispatcher Instance;

  }
  internal sealed partial class Envelope
  {
    internal static Envelope Instance;

  }
  internal sealed partial class Formatter
  {
    internal static Formatter Instance;

  }
  internal sealed partial class Gateway
  {
    internal static Gateway Instance;

  }
  internal sealed partial class Handler
  {
    internal static Handler Instance;

  }
  internal sealed partial class Identifier
  {
    internal static Identifier Instance;

  }
  internal sealed class Journal
  {
    internal static Journal Instance;

  }
  internal sealed partial class Kernel
  {
    internal static Kernel Instance;

  }
  internal sealed partial class Ledger
  {
    internal static Ledger Instance;

  }
  internal sealed class Mapper
  {
    internal static Mapper Instance;

  }
  internal sealed class Normalizer
  {
    internal static Normalizer Instance;

  }
  internal sealed partial class Orchestrator
  {
    internal static Orchestrator Instance;

  }
  internal sealed partial class Parser
  {
    internal static Parser Instance;

  }
  internal sealed partial class Queue
  {
    internal static Queue Instance;

  }
  internal sealed partial class Registry
  {
    internal static Registry Instance;

  }
  internal sealed partial class Scheduler
  {
    internal static Scheduler Instance;

  }
  internal sealed partial class Tokenizer
  {
    internal static Tokenizer First;
    internal static Tokenizer Second;

  }
  internal sealed partial class Updater
  {
    internal static Updater Instance;

  }
  internal sealed partial class Validator
  {
    internal static Validator Instance;

  }
  internal sealed partial class Writer
  {
    internal static Writer Instance;

  }
  internal sealed partial class Reader
  {
    internal static Reader Instance;

  }
  internal sealed class Resolver
  {
    internal static Resolver Instance;

  }
  internal sealed partial class Sorter
  {
    internal static Sorter Instance;

  }
  internal sealed class Tracker
  {
    internal static Tracker First;
    internal static Tracker Second;

  }
  internal sealed partial class Broker
  {
    internal static Broker Instance;

  }
  internal sealed partial class Collector
  {
    internal static Collector Instance;

  }
  internal sealed partial class Decoder
  {
    internal static Decoder Instance;

  }
  internal sealed partial class Encoder
  {
    internal static Encoder Instance;

  }
  internal sealed partial class Filter
  {
    internal static Filter Instance;

  }
  internal sealed partial class Gauge
  {
    internal static Gauge Instance;

  }
  internal sealed class Harvester
  {
    internal static Harvester Instance;

  }
  internal sealed partial class Indexer
  {
    internal static Indexer Instance;

  }
  internal sealed partial class Joiner
  {
    internal static Joiner Instance;

  }
  internal sealed partial class Keeper
  {
    internal static Keeper Instance;

  }
  internal sealed partial class Linker
  {
    internal static Linker Instance;

  }
  internal sealed class Monitor
  {
    internal static Monitor Instance;

  }
  internal sealed class Notifier
  {
    internal static Notifier Instance;

  }
  internal sealed partial class Observer
  {
    internal static Observer Instance;

  }
  internal sealed class Packer
  {
    internal static Packer Instance;

  }
  internal sealed class Quoter
  {
    internal static Quoter Instance;

  }
  internal sealed partial class Router
  {
    internal static Router Instance;

  }
  internal sealed partial class Selector
  {
    internal static Selector Instance;

  }
  internal sealed class Timer
  {
    internal static Timer Instance;

  }
  internal sealed partial class Unpacker
  {
    internal static Unpacker Instance;

  }
  internal sealed partial class Vault
  {
    internal static Vault Instance;

  }
  internal sealed partial class Walker
  {
    internal static Walker Instance;

  }
  internal sealed partial class Zipper
  {
    internal static Zipper Instance;

  }
  internal sealed partial class Aggregator
  {
    internal static Aggregator Instance;

  }
  internal sealed partial class Balancer
  {
    internal static Balancer Instance;

  }
  internal sealed partial class Checker
  {
    internal static Checker Instance;

  }
  internal sealed class Deployer
  {
    internal static Deployer Instance;

  }
  internal sealed partial class Enumerator
  {
    internal static Enumerator Instance;

  }
  internal sealed partial class Factory
  {
    internal static Factory First;
    internal static Factory Second;

  }
  internal sealed partial class Generator
  {
    internal static Generator Instance;

  }
  internal sealed partial class Hasher
  {
    internal static Hasher Instance;

  }
  internal sealed partial class Importer
  {
    internal static Importer Instance;

  }
  internal sealed partial class Exporter
  {
    internal static Exporter Instance;

  }
  internal sealed partial class Launcher
  {
    internal static Launcher Instance;

  }
  internal sealed class Merger
  {
    internal static Merger Instance;

  }
  internal sealed class Negotiator
  {
    internal static Negotiator Instance;

  }
  internal sealed class Offsetter
  {
    internal static Offsetter Instance;

  }
  internal sealed class Publisher
  {
    internal static Publisher Instance;

  }
  internal sealed partial class Renderer
  {
    internal static Renderer Instance;

  }
  internal sealed class Serializer
  {
    internal static Serializer Instance;

  }
  internal sealed class Translator
  {
    internal static Translator Instance;

  }
  internal sealed class Uploader
  {
    internal static Uploader Instance;

  }
  internal sealed class Downloader
  {
    internal static Downloader Instance;

  }
  internal sealed partial class Extractor
  {
    internal static Extractor Instance;

  }
  internal sealed class Injector
  {
    internal static Injector Instance;

  }
  internal sealed class Locator
  {
    internal static Locator Instance;

  }
  internal sealed partial class Materializer
  {
    internal static Materializer First;
    internal static Materializer Second;

  }
  internal sealed partial class Navigator
  {
    internal static Navigator Instance;

  }
  internal sealed partial class Optimizer
  {
    internal static Optimizer Instance;

  }
  internal sealed class Profiler
  {
    internal static Profiler Instance;

  }
  internal sealed partial class Qualifier
  {
    internal static Qualifier Instance;

  }
  internal sealed partial class Recorder
  {
    internal static Recorder Instance;

  }
  internal sealed partial class Splitter
  {
    internal static Splitter Instance;

  }
  internal sealed partial class Throttler
  {
    internal static Throttler Instance;

  }
  internal sealed class Transformer
  {
    internal static Transformer Instance;

  }
  internal sealed partial class Unwrapper
  {
    internal static Unwrapper Instance;

  }
  internal sealed partial class Visitor
  {
    internal static Visitor First;
    internal static Visitor Second;
    internal static Visitor Third;
    internal static Visitor Fourth;
    internal static Visitor Fifth;

  }
  internal sealed partial class Wrapper
  {
    internal static Wrapper Instance;

  }
  internal sealed partial class Adapter
  {
    internal static Adapter Instance;

  }
  internal sealed partial class Bridge
  {
    internal static Bridge Instance;

  }
  internal sealed class Cache
  {
    internal static Cache Instance;

  }
  internal sealed partial class Digester
  {
    internal static Digester Instance;

  }
  internal sealed partial class Elector
  {
    internal static Elector First;
    internal static Elector Second;
    internal static Elector Third;
    internal static Elector Fourth;

  }
  internal sealed partial class Finder
  {
    internal static Finder Instance;

  }
  internal sealed class Grouper
  {
    internal static Grouper Instance;

  }
  internal sealed partial class Hydrator
  {
    internal static Hydrator Instance;

  }
  internal sealed partial class Iterator
  {
    internal static Iterator Instance;

  }
  internal sealed partial class Junction
  {
    internal static Junction Instance;

  }
  internal sealed partial class Lookup
  {
    internal static Lookup Instance;

  }
  internal sealed partial class Mutator
  {
    internal static Mutator Instance;

  }
  internal sealed partial class Nester
  {
    internal static Nester Instance;

  }
  internal sealed partial class Orderer
  {
    internal static Orderer First;
    internal static Orderer Second;

  }
  internal sealed partial class Pooler
  {
    internal static Pooler First;
    internal static Pooler Second;

  }
  internal sealed partial class Quota
  {
    internal static Quota Instance;

  }
  internal sealed partial class Rebuilder
  {
    internal static Rebuilder First;
    internal static Rebuilder Second;

  }
  internal sealed partial class Stager
  {
    internal static Stager Instance;

  }
  internal sealed partial class Tagger
  {
    internal static Tagger Instance;

  }
  internal sealed partial class Uniter
  {
    internal static Uniter Instance;

  }
  internal sealed partial class Verifier
  {
    internal static Verifier Instance;

  }
  internal sealed partial class Weigher
  {
    internal static Weigher Instance;

  }
  internal sealed partial class Yielder
  {
    internal static Yielder First;
    internal static Yielder Second;

  }
  internal sealed class Anchor
  {
    internal static Anchor Instance;

  }
  internal sealed partial class Batcher
  {
    internal static Batcher Instance;

  }
  internal sealed class Chainer
  {
    internal static Chainer Instance;

  }
  internal sealed partial class Deduper
  {
    internal static Deduper Instance;

  }
  internal sealed partial class Escalator
  {
    internal static Escalator Instance;

  }
  internal sealed partial class Flusher
  {
    internal static Flusher Instance;

  }
  internal sealed partial class Sequencer
  {
    internal static Sequencer Instance;

  }
}
